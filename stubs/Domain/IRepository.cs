// Stand-in for IRepository<TEntity, TKey> of the Volo.Abp.Ddd.Domain package, which the registry
// does not serve.
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories;

/// <summary>
/// 实体仓储
/// </summary>
/// <typeparam name="TEntity">实体类型</typeparam>
/// <typeparam name="TKey">主键类型</typeparam>
public interface IRepository<TEntity, TKey> where TEntity : Entity<TKey>
{
    /// <summary>
    /// 写入实体
    /// </summary>
    /// <param name="entity">实体</param>
    /// <returns>写入的实体</returns>
    Task<TEntity> InsertAsync(TEntity entity);

    /// <summary>
    /// 按Id获取实体
    /// </summary>
    /// <param name="id">Id</param>
    /// <returns>实体</returns>
    Task<TEntity> GetAsync(TKey id);
}
