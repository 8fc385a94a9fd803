using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Structure;

/// <summary>
/// 结构共享模块
/// </summary>
public class StructureDomainSharedModule : AbpModule
{
}
