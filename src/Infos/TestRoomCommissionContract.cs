/*
 * Defines a tenant-scoped, fully audited lookup entry with a Guid key, a required name and code, a
 * sort number and an optional remark. The public constructor fills every field, and the protected
 * one lets EF Core materialize rows.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoomGalsario.Infos;

public class TestRoomCommissionContract : FullAuditedEntity<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }

    [Required]
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Name)]
    public string Name { get; set; }

    /// <summary>
    /// EF Core reads these attributes to make a non-null column of at most MaxLength_Code (64)
    /// characters, and validation rejects an empty or longer value.
    /// </summary>
    [Required]
    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Code)]
    public string Code { get; set; }

    public int OrderNum { get; set; }

    [MaxLength(TestRoomGalsarioDbProperties.MaxLength_Text)]
    public string Remark { get; set; }

    /// <summary>
    /// 用于EF Core
    /// </summary>
    protected TestRoomCommissionContract() { }

    public TestRoomCommissionContract(
        Guid id,
        Guid? tenantId,
        string name,
        string code,
        int orderNum,
        string remark) : base(id)
    {
        TenantId = tenantId;
        Name = name;
        Code = code;
        OrderNum = orderNum;
        Remark = remark;
    }
}
