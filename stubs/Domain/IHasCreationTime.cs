// Stand-in for IHasCreationTime of the Volo.Abp.Auditing.Contracts package, which the registry
// does not serve: a marker, since nothing reads CreationTime through it.
namespace Volo.Abp.Auditing;

/// <summary>
/// 带创建时间的实体
/// </summary>
public interface IHasCreationTime
{
}
