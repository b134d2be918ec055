// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
using System.Collections.Generic;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Entities.Auditing;

/// <summary>
/// Lacks ABP's audit and deletion fields.
/// </summary>
public abstract class FullAuditedEntity<TKey> : Entity<TKey>
{
    protected FullAuditedEntity() { }

    protected FullAuditedEntity(TKey id) : base(id) { }
}

public abstract class FullAuditedAggregateRoot<TKey> : FullAuditedEntity<TKey>, IHasExtraProperties
{
    public Dictionary<string, object> ExtraProperties { get; protected set; } = new();

    protected FullAuditedAggregateRoot() { }

    protected FullAuditedAggregateRoot(TKey id) : base(id) { }
}
