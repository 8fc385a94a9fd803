using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Structure.Records;

namespace Zalvotia.Ics.Structure.EntityFrameworkCore;

/// <summary>
/// 结构应变计静力水准数据仓储
/// </summary>
public class EfCoreStructureStrainDataFastRepository : IStructureStrainDataFastRepository, ITransientDependency
{
    private readonly StructureDbContext _dbContext;

    /// <summary>
    /// 创建结构应变计静力水准数据仓储
    /// </summary>
    /// <param name="dbContext">结构数据库上下文</param>
    public EfCoreStructureStrainDataFastRepository(StructureDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// 写入结构应变计静力水准数据, kept under the gauge clientId
    /// </summary>
    /// <param name="clientId">应变客户端Id</param>
    /// <param name="entity">结构应变计静力水准数据</param>
    /// <returns>结构应变计静力水准数据</returns>
    public async Task<StructureStrainData> InsertAsync(Guid clientId, StructureStrainData entity)
    {
        entity.ClientId = clientId;
        _dbContext.StructureStrainData.Add(entity);
        await _dbContext.SaveChangesAsync();
        return entity;
    }

    /// <summary>
    /// 获取结构应变计静力水准数据列表, with startTime and endTime both inclusive, in RecordTime order
    /// </summary>
    /// <param name="clientId">应变客户端Id</param>
    /// <param name="startTime">起始时间</param>
    /// <param name="endTime">截至时间</param>
    /// <returns>结构应变计静力水准数据列表</returns>
    public Task<List<StructureStrainData>> GetListAsync(Guid clientId, DateTime startTime, DateTime endTime)
    {
        return _dbContext.StructureStrainData
            .Where(x => x.ClientId == clientId && x.RecordTime >= startTime && x.RecordTime <= endTime)
            .OrderBy(x => x.RecordTime)
            .ToListAsync();
    }
}
