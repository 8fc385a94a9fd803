using Zalvotia.Ics.Structure.Infos;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Auditing;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Structure.Records;

/// <summary>
/// 结构三向综合数据
/// </summary>
public class StructureRecord : Entity<Guid>,IHasExtraProperties,IHasCreationTime
{
    /// <summary>
    /// 测点Id
    /// </summary>
    public Guid NodeId { get; set; }
    /// <summary>
    /// 测点
    /// </summary>
    [ForeignKey(nameof(NodeId))]
    public StructureNode Node { get;protected set; }

    /// <summary>
    /// 记录时间
    /// </summary>
    public DateTime RecordTime { get; set; }
    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreationTime { get;protected set; }

    /// <summary>
    /// 扩展属性
    /// </summary>
    public ExtraPropertyDictionary ExtraProperties { get; protected set; }

    /// <summary>
    /// Parameterless constructor kept for the ORM; ExtraProperties stays null on this path until
    /// the ORM fills it.
    /// </summary>
    protected StructureRecord()
    {
    }

    /// <summary>
    /// 创建结构三项综合数据
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="nodeId">测点Id</param>
    /// <param name="node">测点</param>
    /// <param name="recordTime">记录时间</param>
    /// <param name="creationTime">创建时间</param>
    /// <param name="extraProperties">扩展属性</param>
    public StructureRecord(Guid id, Guid nodeId, StructureNode node, DateTime recordTime, DateTime creationTime, ExtraPropertyDictionary extraProperties) : base(id)
    {
        // Node and NodeId are set separately, so the caller must pass a node whose Id equals
        // nodeId.
        NodeId = nodeId;
        Node = node;
        RecordTime = recordTime;
        CreationTime = creationTime;
        // The dictionary is stored as given, not copied, and a null argument leaves
        // ExtraProperties null.
        ExtraProperties = extraProperties;
    }
}
