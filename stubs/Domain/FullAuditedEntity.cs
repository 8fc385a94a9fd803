// Stand-in for FullAuditedEntity<TKey> of the Volo.Abp.Ddd.Domain package, which the registry does
// not serve; it keeps no audit fields, since nothing here reads them.
namespace Volo.Abp.Domain.Entities.Auditing;

/// <summary>
/// 全审计实体
/// </summary>
/// <typeparam name="TKey">主键类型</typeparam>
public abstract class FullAuditedEntity<TKey> : Entity<TKey>
{
    /// <summary>
    /// Parameterless constructor kept for the ORM.
    /// </summary>
    protected FullAuditedEntity()
    {
    }

    /// <summary>
    /// 创建全审计实体
    /// </summary>
    /// <param name="id">Id</param>
    protected FullAuditedEntity(TKey id) : base(id)
    {
    }
}
