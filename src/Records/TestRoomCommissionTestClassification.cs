/*
 * Holds one classification row of test results under a sample's test item. It is a tenant-scoped,
 * audited entity, and its result, average, coefficient, representative value, standard requirement
 * and judgment fields are all strings of at most 64 characters. Nothing here computes or compares
 * them; the constructor copies each argument into its property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public class TestRoomCommissionTestClassification : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// A Guid with no navigation property and no check against any parent. The test item's
    /// TestClassificationList holds these rows directly.
    /// </summary>
    public Guid ClassificationId { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string Code { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string AttainDesignLevel { get; set; }

    /// <summary>
    /// Numeric-looking results are text, so any averaging or rounding happens before the value
    /// arrives and is not redone here.
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string AvgDetectionResult { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string Coefficient { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string DetectionResult { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string RepresentativeValues { get; set; }

    /// <summary>
    /// The judgment, requirement and classification fields share the 64-character code limit,
    /// tighter than the 256 allowed for names, so longer wording will not fit the column.
    /// </summary>
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string SingleItemJudgment { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string StandardRequirements { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string TestClassification { get; set; }

    /// <summary>
    /// 用于EF Core
    /// </summary>
    protected TestRoomCommissionTestClassification() { }

    public TestRoomCommissionTestClassification(
        Guid id,
        Guid? tenantId,
        Guid classificationId,
        string code,
        string attainDesignLevel,
        string avgDetectionResult,
        string coefficient,
        string detectionResult,
        string representativeValues,
        string singleItemJudgment,
        string standardRequirements,
        string testClassification) : base(id)
    {
        TenantId = tenantId;
        ClassificationId = classificationId;
        Code = code;
        AttainDesignLevel = attainDesignLevel;
        AvgDetectionResult = avgDetectionResult;
        Coefficient = coefficient;
        DetectionResult = detectionResult;
        RepresentativeValues = representativeValues;
        SingleItemJudgment = singleItemJudgment;
        StandardRequirements = standardRequirements;
        TestClassification = testClassification;
    }
}
