/*
 * Defines a tenant-scoped, audited catalog entry that names a test item, tags it with a commission
 * type and gives it a sort number. It holds no Guid link to a commission or sample.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public class TestRoomCommissionTestItem : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// Uses the same TestRoomCommissionType enum as TestRoomCommission.Type, so the same values
    /// describe both.
    /// </summary>
    public TestRoomCommissionType Type { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string Name { get; set; }

    public int OrderNum { get; set; }
    /// <summary>
    /// 用于EF Core
    /// </summary>
    protected TestRoomCommissionTestItem() { }

    public TestRoomCommissionTestItem(
        Guid id,
        Guid? tenantId,
        TestRoomCommissionType type,
        string name,
        int orderNum) : base(id)
    {
        TenantId = tenantId;
        Type = type;
        Name = name;
        OrderNum = orderNum;
    }
}
