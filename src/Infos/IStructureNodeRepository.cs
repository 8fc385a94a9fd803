/*
 * Repository for structure nodes, adding a lookup of one node by its code.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Structure.Infos;

/// <summary>
/// 结构节点仓储
/// </summary>
public interface IStructureNodeRepository : IRepository<StructureNode, Guid>
{
    Task<StructureNode> GetByCodeAsync(string code);
}
