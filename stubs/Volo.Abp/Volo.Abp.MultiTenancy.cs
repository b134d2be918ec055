// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
using System;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}
