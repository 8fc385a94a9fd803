// Stand-in for Entity<TKey> of the Volo.Abp.Ddd.Domain package, which the registry does not serve.
namespace Volo.Abp.Domain.Entities;

/// <summary>
/// 带主键的实体
/// </summary>
/// <typeparam name="TKey">主键类型</typeparam>
public abstract class Entity<TKey>
{
    /// <summary>
    /// Id
    /// </summary>
    public virtual TKey Id { get; protected set; }

    /// <summary>
    /// Parameterless constructor kept for the ORM.
    /// </summary>
    protected Entity()
    {
    }

    /// <summary>
    /// 创建实体
    /// </summary>
    /// <param name="id">Id</param>
    protected Entity(TKey id)
    {
        Id = id;
    }
}
