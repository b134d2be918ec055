/*
 * Models one sample entry inside a test commission: a tenant-scoped, fully audited entity with a
 * Guid link to its commission, a sort number and the sample's descriptive attributes as
 * length-capped strings. Each entry holds its own list of test items, and each test item holds
 * classification rows. This gives a tree of commission, sample, test item and classification. The
 * public constructor copies every argument straight into the matching property without checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

/// <summary>
/// A plain entity rather than an aggregate root, so it has no extra-properties bag of its own. It
/// still has its own repository, ITestRoomCommissionSampleInfoRepository.
/// </summary>
public class TestRoomCommissionSampleInfo : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// Guid for the owning commission. Nothing here checks that the commission exists or that it
    /// matches the parent whose SampleInfoList holds this entry.
    /// </summary>
    public Guid TestRoomCommissionId { get; set; }

    /// <summary>
    /// Sort position among sibling samples. Any int is accepted, so readers must handle ties and
    /// gaps.
    /// </summary>
    public int OrderNum { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string AgeGroup { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string BreedGrade { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string CementStrengthLevel { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string Consistency { get; set; }

    /// <summary>
    /// Manufacture date is held as text of up to 64 characters, like the other dates in this
    /// module, and no format is enforced.
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string DateManufacture { get; set; }

    /// <summary>
    /// 设计级别
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string DesignLevel { get; set; }

    /// <summary>
    /// 工程结构部位
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string EngineeringStructuralPart { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string FactoryBatchNumber { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string FurnaceNumber { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string MaintenanceMethod { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string MixProportion { get; set; }

    /// <summary>
    /// Measurements such as this one, Slump and Size are strings, so the caller supplies the units
    /// and number format.
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string PressureSurfaceLength { get; set; }

    /// <summary>
    /// 生产厂商
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string ProductionCompany { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string RepresentNumber { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SampleAmount { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SampleMark { get; set; }

    /// <summary>
    /// 样品名称
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string SampleName { get; set; }

    /// <summary>
    /// 样品编号
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SampleNumber { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SampleSpecifications { get; set; }

    /// <summary>
    /// 样品类型
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string SampleType { get; set; }

    /// <summary>
    /// 砂细度
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string SandFinenessDegree { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string Slump { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string StoneTypeParticleSize { get; set; }

    /// <summary>
    /// 焊接方式
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string WeldingMethod { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string Size { get; set; }

    /// <summary>
    /// Nested test items for this sample. The list reference is stored as passed, and each item's
    /// InfoId is left for the caller to set.
    /// </summary>
    public List<TestRoomCommissionSampleInfoTestItem> TestItemList { get; set; }

    /// <summary>
    /// 用于EF Core
    /// </summary>
    protected TestRoomCommissionSampleInfo() { }

    /// <summary>
    /// After id, tenantId, the commission Guid and orderNum come 25 consecutive string parameters.
    /// A misplaced argument compiles and stores the wrong value, so call sites must keep this
    /// order.
    /// </summary>
    public TestRoomCommissionSampleInfo(
        Guid id,
        Guid? tenantId,
        Guid testRoomCommissionId,
        int orderNum,
        string ageGroup,
        string breedGrade,
        string cementStrengthLevel,
        string consistency,
        string dateManufacture,
        string designLevel,
        string engineeringStructuralPart,
        string factoryBatchNumber,
        string furnaceNumber,
        string maintenanceMethod,
        string mixProportion,
        string pressureSurfaceLength,
        string productionCompany,
        string representNumber,
        string sampleAmount,
        string sampleMark,
        string sampleName,
        string sampleNumber,
        string sampleSpecifications,
        string sampleType,
        string sandFinenessDegree,
        string slump,
        string stoneTypeParticleSize,
        string weldingMethod,
        string size,
        List<TestRoomCommissionSampleInfoTestItem> testItemList) : base(id)
    {
        // MaxLength limits are not checked here. An over-long value passes the constructor and is
        // caught, if at all, by validation or the database column.
        TenantId = tenantId;
        TestRoomCommissionId = testRoomCommissionId;
        OrderNum = orderNum;
        AgeGroup = ageGroup;
        BreedGrade = breedGrade;
        CementStrengthLevel = cementStrengthLevel;
        Consistency = consistency;
        DateManufacture = dateManufacture;
        DesignLevel = designLevel;
        EngineeringStructuralPart = engineeringStructuralPart;
        FactoryBatchNumber = factoryBatchNumber;
        FurnaceNumber = furnaceNumber;
        MaintenanceMethod = maintenanceMethod;
        MixProportion = mixProportion;
        PressureSurfaceLength = pressureSurfaceLength;
        ProductionCompany = productionCompany;
        RepresentNumber = representNumber;
        SampleAmount = sampleAmount;
        SampleMark = sampleMark;
        SampleName = sampleName;
        SampleNumber = sampleNumber;
        SampleSpecifications = sampleSpecifications;
        SampleType = sampleType;
        SandFinenessDegree = sandFinenessDegree;
        Slump = slump;
        StoneTypeParticleSize = stoneTypeParticleSize;
        WeldingMethod = weldingMethod;
        Size = size;
        TestItemList = testItemList;
    }
}
