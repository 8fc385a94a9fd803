using Zalvotia.Ics.Structure.Infos;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Structure.Records;

/// <summary>
/// 结构三向报警记录
/// </summary>
public class StructureAlarmRecord : Entity<Guid>,IHasCreationTime, IMultiTenant{

    /// <summary>
    /// 多租户Id
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 节点Id
    /// </summary>
    public Guid NodeId { get; set; }

    /// <summary>
    /// 节点
    /// </summary>
    [ForeignKey(nameof(NodeId))]
    public StructureNode Node {get;protected set; }

    /// <summary>
    /// 记录时间
    /// </summary>
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreationTime { get; protected set; }

    /// <summary>
    /// 东分量
    /// </summary>
    public double De { get;set; }
    /// <summary>
    /// 北分量
    /// </summary>
    public double Dn { get; set; }
    /// <summary>
    /// 天分量
    /// </summary>
    public double Du { get; set; }
    /// <summary>
    /// 报警值
    /// </summary>
    public double AlarmValue { get; set; }

    /// <summary>
    /// Parameterless constructor kept for the ORM to build instances when loading rows.
    /// </summary>
    protected StructureAlarmRecord()
    {
    }

    /// <summary>
    /// 创建结构三向报警记录
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="tenantId">多租户Id</param>
    /// <param name="nodeId">节点Id</param>
    /// <param name="node">节点</param>
    /// <param name="recordTime">记录时间</param>
    /// <param name="creationTime">创建时间</param>
    /// <param name="de">东分量</param>
    /// <param name="dn">北分量</param>
    /// <param name="du">天分量</param>
    /// <param name="alarmValue">报警值</param>
    public StructureAlarmRecord(Guid id, Guid? tenantId, Guid nodeId, StructureNode node, DateTime recordTime, DateTime creationTime, double de, double dn, double du, double alarmValue) : base(id)
    {
        // Every field, including CreationTime, comes from the caller; nothing here stamps the time
        // or checks that the node belongs to the tenant.
        TenantId = tenantId;
        NodeId = nodeId;
        // Both the key and the navigation are set; if the node passed has a different Id than
        // nodeId, the two disagree and which one wins depends on the ORM.
        Node = node;
        RecordTime = recordTime;
        CreationTime = creationTime;
        De = de;
        Dn = dn;
        Du = du;
        AlarmValue = alarmValue;
    }
}
