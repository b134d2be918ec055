/*
 * Records one test item under a sample entry: a tenant-scoped, audited entity with an item code
 * and name, a Guid InfoId and a list of classification rows, all set together by the public
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public class TestRoomCommissionSampleInfoTestItem : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// A Guid with no navigation property or existence check. The caller sets its value through the
    /// constructor.
    /// </summary>
    public Guid InfoId { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string TestItemCode { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string TestItemName { get; set; }

    /// <summary>
    /// The list reference is stored as passed, so a null argument stays null.
    /// </summary>
    public List<TestRoomCommissionTestClassification> TestClassificationList { get; set; }

    /// <summary>
    /// 用于EF Core
    /// </summary>
    protected TestRoomCommissionSampleInfoTestItem() { }

    public TestRoomCommissionSampleInfoTestItem(
        Guid id,
        Guid? tenantId,
        Guid infoId,
        string testItemCode,
        string testItemName,
        List<TestRoomCommissionTestClassification> testClassificationList) : base(id)
    {
        TenantId = tenantId;
        InfoId = infoId;
        TestItemCode = testItemCode;
        TestItemName = testItemName;
        TestClassificationList = testClassificationList;
    }
}
