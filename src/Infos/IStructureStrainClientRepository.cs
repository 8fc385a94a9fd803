/*
 * Repository for strain clients with an extra lookup by device number.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Structure.Infos;

/// <summary>
/// 结构应变计静力水准仓储
/// </summary>
public interface IStructureStrainClientRepository : IRepository<StructureStrainClient, Guid>{
    /// <summary>
    /// Finds the client whose DeviceNo matches the given value.
    /// </summary>
    Task<StructureStrainClient> GetAsync(string deviceNo);
}
