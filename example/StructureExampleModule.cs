using Volo.Abp.Modularity;
using Zalvotia.Ics.Structure.EntityFrameworkCore;

namespace Zalvotia.Ics.Structure.Example;

/// <summary>
/// 示例宿主模块
/// </summary>
[DependsOn(typeof(StructureEntityFrameworkCoreModule))]
public class StructureExampleModule : AbpModule
{
}
