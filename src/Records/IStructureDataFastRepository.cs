using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Structure.Records;

/// <summary>
/// 结构三向监测数据快速访问
/// </summary>
public interface IStructureDataFastRepository
{
    /// <summary>
    /// 写入结构三向监测数据
    /// </summary>
    /// <param name="clientId">应变客户端Id</param>
    /// <param name="entity">结构三向监测数据</param>
    /// <returns></returns>
    Task<StructureData> InsertAsync(Guid clientId, StructureData entity);

    /// <summary>
    /// 获取结构三向监测数据列表
    /// </summary>
    /// <param name="nodeId">结构节点Id</param>
    /// <param name="startTime">起始时间</param>
    /// <param name="endTime">截至时间</param>
    /// <returns>结构三向监测数据列表</returns>
    Task<List<StructureData>> GetListAsync(Guid nodeId, DateTime startTime, DateTime endTime);
}
