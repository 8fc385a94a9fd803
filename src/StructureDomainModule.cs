/*
 * ABP domain module depending on the DDD domain and shared modules.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Structure;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(StructureDomainSharedModule)
)]
public class StructureDomainModule : AbpModule
{

}
