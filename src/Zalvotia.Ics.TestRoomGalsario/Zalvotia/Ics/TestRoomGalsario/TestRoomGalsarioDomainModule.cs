/*
 * Declares the domain module and makes ABP initialize its DDD domain module and this package's
 * shared module before it.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TestRoomGalsario;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(TestRoomGalsarioDomainSharedModule)
    )]
public class TestRoomGalsarioDomainModule : AbpModule
{

}
