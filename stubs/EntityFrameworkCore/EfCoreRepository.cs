// Stand-in for EfCoreRepository of the Volo.Abp.EntityFrameworkCore package, which the registry
// does not serve: IRepository on a Microsoft.EntityFrameworkCore DbContext.
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

/// <summary>
/// EF Core实体仓储; subclasses are registered by convention.
/// </summary>
/// <typeparam name="TDbContext">数据库上下文类型</typeparam>
/// <typeparam name="TEntity">实体类型</typeparam>
/// <typeparam name="TKey">主键类型</typeparam>
public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>, ITransientDependency
    where TDbContext : DbContext
    where TEntity : Entity<TKey>
{
    /// <summary>
    /// 数据库上下文
    /// </summary>
    protected TDbContext DbContext { get; }

    /// <summary>
    /// 实体集合
    /// </summary>
    protected DbSet<TEntity> DbSet => DbContext.Set<TEntity>();

    /// <summary>
    /// 创建EF Core实体仓储
    /// </summary>
    /// <param name="dbContext">数据库上下文</param>
    public EfCoreRepository(TDbContext dbContext)
    {
        DbContext = dbContext;
    }

    /// <summary>
    /// 写入实体并保存
    /// </summary>
    /// <param name="entity">实体</param>
    /// <returns>写入的实体</returns>
    public async Task<TEntity> InsertAsync(TEntity entity)
    {
        DbSet.Add(entity);
        await DbContext.SaveChangesAsync();
        return entity;
    }

    /// <summary>
    /// 按Id获取实体, null where none is stored
    /// </summary>
    /// <param name="id">Id</param>
    /// <returns>实体</returns>
    public async Task<TEntity> GetAsync(TKey id)
    {
        return await DbSet.FindAsync(id);
    }
}
