/*
 * Declares storing three-axis readings under a client and reading them back by node and time
 * range.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Structure.Records;

public interface IStructureDataRepository
{
    Task<StructureData> InsertAsync(Guid clientId, StructureData entity);
    Task<List<StructureData>> GetListAsync(Guid nodeId, DateTime startTime, DateTime endTime);
}
