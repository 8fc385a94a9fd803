using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Structure.Infos;

namespace Zalvotia.Ics.Structure.EntityFrameworkCore;

/// <summary>
/// 结构节点仓储
/// </summary>
public class EfCoreStructureNodeRepository : EfCoreRepository<StructureDbContext, StructureNode, Guid>, IStructureNodeRepository
{
    /// <summary>
    /// 创建结构节点仓储
    /// </summary>
    /// <param name="dbContext">结构数据库上下文</param>
    public EfCoreStructureNodeRepository(StructureDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// 按编号获取结构节点, null where none has the code
    /// </summary>
    /// <param name="code">编号</param>
    /// <returns>结构节点</returns>
    public Task<StructureNode> GetByCodeAsync(string code)
    {
        return DbSet.FirstOrDefaultAsync(x => x.Code == code);
    }
}
