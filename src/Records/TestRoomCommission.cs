/*
 * Models one test commission record as a tenant-scoped, fully audited aggregate root. It holds the
 * commission form's text fields, a numeric data type, a commission type and a list of sample
 * entries. Most fields are strings capped by the shared MaxLength constants, including dates,
 * counts and phone numbers, so no format is enforced here. Four file-related properties are not
 * columns; they read and write the aggregate's extra-properties bag. The public constructor
 * assigns every value in one pass and ends with those file properties, whose setters skip null or
 * empty input.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

/// <summary>
/// As an aggregate root it gets creation, modification and soft-delete audit fields from the ABP
/// base class, along with an ExtraProperties dictionary. The nested sample entries hang off
/// SampleInfoList.
/// </summary>
public class TestRoomCommission : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    /// <summary>
    /// Null marks a host-side record. ABP's multi-tenancy data filter compares this value with the
    /// current tenant when querying.
    /// </summary>
    public Guid? TenantId { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string AcceptorSign { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string AgencyAddress { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string AgencyContactsPhone { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string ConstructionCompany { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string ContactsPhone { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string ContractNumber { get; set; }

    /// <summary>
    /// An untyped int with no enum or validation behind it, so whatever the caller passes is
    /// stored.
    /// </summary>
    public int DataType { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string DisposalAfterInspection { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string EntrustCompany { get; set; }

    /// <summary>
    /// Dates here are strings of at most MaxLength_Code (64) characters. The type does not parse
    /// them or give them a date ordering.
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string EntrustDate { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string EntrustNumber { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string EntrustPerson { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string EntrustSerialNumber { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string EntrustTitle { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string JudgmentCriteria { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string MortarType { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string PrincipalPromise { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string ProjectName { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string ProjectNumber { get; set; }

    /// <summary>
    /// Capped at MaxLength_Name (256). The Remark fields on the lookup entities allow
    /// MaxLength_Text (1024).
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string Remark { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string ReportNumber { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SampleStatus { get; set; }

    /// <summary>
    /// Counts are text too, so any arithmetic on them needs the caller to parse them first.
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SamplingCount { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SamplingDate { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string SamplingLocation { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string SampleTitle { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string SectionKey { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string SubmissionSign { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string TestCategory { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string TestCompanyName { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string TestItem { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string TesterPartyPromise { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string TestingBasis { get; set; }

    /// <summary>
    /// The commission kind as a TestRoomCommissionType enum. The same enum appears on
    /// TestRoomCommissionTestItem and in the repository's typeArr parameters.
    /// </summary>
    public TestRoomCommissionType Type { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string WitnessCompany { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string WitnessPerson { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string WitnessSign { get; set; }

    /// <summary>
    /// The constructor stores the passed list reference as is, so a null argument stays null.
    /// Nothing here sets each entry's TestRoomCommissionId.
    /// </summary>
    public List<TestRoomCommissionSampleInfo> SampleInfoList { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string MortarCompanyName { get; set; }

    /// <summary>
    /// 试验日期
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string TestDate { get; set; }

    /// <summary>
    /// 试验设备
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string TestEquipment { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string IssuanceDate { get; set; }

    /// <summary>
    /// 试验结论
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string TestConclusion { get; set; }

    /// <summary>
    /// NotMapped keeps EF Core from creating a column. The value lives in the ExtraProperties
    /// dictionary that the ABP base class carries and persists with the row.
    /// </summary>
    [NotMapped]
    public string FilePath
    {
        // When the key is missing, this returns the supplied default, so an unset path reads back
        // as an empty string rather than null.
        get => this.GetProperty<string>("FilePath", "");
        set
        {
            // Null or empty input is ignored, so this setter cannot clear a stored value. For
            // example, setting "x" and then "" still reads "x".
            if (!string.IsNullOrEmpty(value))
                this.SetProperty("FilePath", value);
        }
    }

    [NotMapped]
    public string FileName
    {
        get => this.GetProperty<string>("FileName", "");
        set
        {
            if (!string.IsNullOrEmpty(value))
                this.SetProperty("FileName", value);
        }
    }

    /// <summary>
    /// ReportFilePath and ReportFileName repeat the FilePath pattern under their own keys. The key
    /// string must match between getter and setter; otherwise writes land under one key and reads
    /// come from another.
    /// </summary>
    [NotMapped]
    public string ReportFilePath
    {
        get => this.GetProperty<string>("ReportFilePath", "");
        set
        {
            if (!string.IsNullOrEmpty(value))
                this.SetProperty("ReportFilePath", value);
        }
    }

    [NotMapped]
    public string ReportFileName
    {
        get => this.GetProperty<string>("ReportFileName", "");
        set
        {
            if (!string.IsNullOrEmpty(value))
                this.SetProperty("ReportFileName", value);
        }
    }

    /// <summary>
    /// 用于EF Core
    /// </summary>
    protected TestRoomCommission() { }

    /// <summary>
    /// Takes every field by position. Many neighbouring parameters are strings, so a swapped pair
    /// still compiles and stores values in the wrong fields. Call sites must follow this exact
    /// order. The id goes to the base constructor.
    /// </summary>
    public TestRoomCommission(
        Guid id,
        Guid? tenantId,
        string acceptorSign,
        string agencyAddress,
        string agencyContactsPhone,
        string constructionCompany,
        string contactsPhone,
        string contractNumber,
        int dataType,
        string disposalAfterInspection,
        string entrustCompany,
        string entrustDate,
        string entrustNumber,
        string entrustPerson,
        string entrustSerialNumber,
        string entrustTitle,
        string judgmentCriteria,
        string mortarType,
        string principalPromise,
        string projectName,
        string projectNumber,
        string remark,
        string reportNumber,
        string sampleStatus,
        string samplingCount,
        string samplingDate,
        string samplingLocation,
        string sampleTitle,
        string sectionKey,
        string submissionSign,
        string testCategory,
        string testCompanyName,
        string testItem,
        string testerPartyPromise,
        string testingBasis,
        TestRoomCommissionType type,
        string witnessCompany,
        string witnessPerson,
        string witnessSign,
        string mortarCompanyName,
        string testDate,
        string testEquipment,
        string issuanceDate,
        string testConclusion,
        List<TestRoomCommissionSampleInfo> sampleInfoList,
        string filePath,
        string fileName,
        string reportFilePath,
        string reportFileName) : base(id)
    {
        TenantId = tenantId;
        AcceptorSign = acceptorSign;
        AgencyAddress = agencyAddress;
        AgencyContactsPhone = agencyContactsPhone;
        ConstructionCompany = constructionCompany;
        ContactsPhone = contactsPhone;
        ContractNumber = contractNumber;
        DataType = dataType;
        DisposalAfterInspection = disposalAfterInspection;
        EntrustCompany = entrustCompany;
        EntrustDate = entrustDate;
        EntrustNumber = entrustNumber;
        EntrustPerson = entrustPerson;
        EntrustSerialNumber = entrustSerialNumber;
        EntrustTitle = entrustTitle;
        JudgmentCriteria = judgmentCriteria;
        MortarType = mortarType;
        PrincipalPromise = principalPromise;
        ProjectName = projectName;
        ProjectNumber = projectNumber;
        Remark = remark;
        ReportNumber = reportNumber;
        SampleStatus = sampleStatus;
        SamplingCount = samplingCount;
        SamplingDate = samplingDate;
        SamplingLocation = samplingLocation;
        SampleTitle = sampleTitle;
        SectionKey = sectionKey;
        SubmissionSign = submissionSign;
        TestCategory = testCategory;
        TestCompanyName = testCompanyName;
        TestItem = testItem;
        TesterPartyPromise = testerPartyPromise;
        TestingBasis = testingBasis;
        Type = type;
        WitnessCompany = witnessCompany;
        WitnessPerson = witnessPerson;
        WitnessSign = witnessSign;
        MortarCompanyName = mortarCompanyName;
        TestDate = testDate;
        TestEquipment = testEquipment;
        IssuanceDate = issuanceDate;
        TestConclusion = testConclusion;
        // Stores the caller's list itself, with no copy and no null check.
        SampleInfoList = sampleInfoList;
        // These four assignments go through the extra-properties setters. Null or empty arguments
        // leave their keys absent, and the getters later return an empty string.
        FilePath = filePath;
        FileName = fileName;
        ReportFilePath = reportFilePath;
        ReportFileName = reportFileName;
    }
}
