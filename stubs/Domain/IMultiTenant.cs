// Stand-in for IMultiTenant of the Volo.Abp.MultiTenancy package, which the registry does not
// serve: a marker, since nothing reads TenantId through it.
namespace Volo.Abp.MultiTenancy;

/// <summary>
/// 多租户实体
/// </summary>
public interface IMultiTenant
{
}
