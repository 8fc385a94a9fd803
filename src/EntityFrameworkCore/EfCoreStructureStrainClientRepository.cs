using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Structure.Infos;

namespace Zalvotia.Ics.Structure.EntityFrameworkCore;

/// <summary>
/// 结构应变计静力水准仓储
/// </summary>
public class EfCoreStructureStrainClientRepository : EfCoreRepository<StructureDbContext, StructureStrainClient, Guid>, IStructureStrainClientRepository
{
    /// <summary>
    /// 创建结构应变计静力水准仓储
    /// </summary>
    /// <param name="dbContext">结构数据库上下文</param>
    public EfCoreStructureStrainClientRepository(StructureDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// 按设备编号获取结构应变计静力水准, null where none has the number
    /// </summary>
    /// <param name="deviceNo">设备编号</param>
    /// <returns>结构应变计静力水准</returns>
    public Task<StructureStrainClient> GetAsync(string deviceNo)
    {
        return DbSet.FirstOrDefaultAsync(x => x.DeviceNo == deviceNo);
    }
}
