using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Structure.Records;

namespace Zalvotia.Ics.Structure.EntityFrameworkCore;

/// <summary>
/// 结构三向监测数据仓储, serving both IStructureDataRepository and IStructureDataFastRepository
/// </summary>
[ExposeServices(typeof(IStructureDataRepository), typeof(IStructureDataFastRepository))]
public class EfCoreStructureDataRepository : IStructureDataRepository, IStructureDataFastRepository, ITransientDependency
{
    private readonly StructureDbContext _dbContext;

    /// <summary>
    /// 创建结构三向监测数据仓储
    /// </summary>
    /// <param name="dbContext">结构数据库上下文</param>
    public EfCoreStructureDataRepository(StructureDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// 写入结构三向监测数据, kept under the receiver clientId
    /// </summary>
    /// <param name="clientId">结构客户端Id</param>
    /// <param name="entity">结构三向监测数据</param>
    /// <returns>结构三向监测数据</returns>
    public async Task<StructureData> InsertAsync(Guid clientId, StructureData entity)
    {
        _dbContext.StructureData.Add(entity);
        _dbContext.Entry(entity).Property(StructureDbContext.StructureDataClientId).CurrentValue = clientId;
        await _dbContext.SaveChangesAsync();
        return entity;
    }

    /// <summary>
    /// 获取结构三向监测数据列表: the rows of the node's receiver whose DeviceNo is the node's Code,
    /// with startTime and endTime both inclusive, in RecordTime order
    /// </summary>
    /// <param name="nodeId">结构节点Id</param>
    /// <param name="startTime">起始时间</param>
    /// <param name="endTime">截至时间</param>
    /// <returns>结构三向监测数据列表</returns>
    public Task<List<StructureData>> GetListAsync(Guid nodeId, DateTime startTime, DateTime endTime)
    {
        return (from node in _dbContext.StructureNodes
                join data in _dbContext.StructureData
                    on new { ClientId = node.ClientId, DeviceNo = node.Code }
                    equals new { ClientId = EF.Property<Guid>(data, StructureDbContext.StructureDataClientId), data.DeviceNo }
                where node.Id == nodeId && data.RecordTime >= startTime && data.RecordTime <= endTime
                orderby data.RecordTime
                select data).ToListAsync();
    }
}
