// Stand-in for the ABP framework (Volo.Abp), which no package registry here serves: only the members this module calls.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

public class AbpDddDomainModule : AbpModule
{
}
