using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Structure.Records;

/// <summary>
/// 结构应变计静力水准数据快速访问
/// </summary>
public interface IStructureStrainDataFastRepository
{
    /// <summary>
    /// 写入结构应变计静力水准数据
    /// </summary>
    /// <param name="clientId">应变客户端Id</param>
    /// <param name="entity">结构应变计静力水准数据</param>
    /// <returns>结构应变计静力水准数据</returns>
    Task<StructureStrainData> InsertAsync(Guid clientId, StructureStrainData entity);

    /// <summary>
    /// 获取结构应变计静力水准数据列表
    /// </summary>
    /// <param name="clientId">应变客户端Id</param>
    /// <param name="startTime">起始时间</param>
    /// <param name="endTime">截至时间</param>
    /// <returns>结构应变计静力水准数据列表</returns>
    Task<List<StructureStrainData>> GetListAsync(Guid clientId, DateTime startTime, DateTime endTime);
}
