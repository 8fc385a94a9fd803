// Stand-in for AbpDddDomainModule of the Volo.Abp.Ddd.Domain package, which the registry does not
// serve: a plain module.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

/// <summary>
/// DDD领域模块
/// </summary>
public class AbpDddDomainModule : AbpModule
{
}
