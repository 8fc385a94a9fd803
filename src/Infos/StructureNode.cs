using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Structure.Infos;

/// <summary>
/// 结构节点
/// </summary>
public class StructureNode : FullAuditedEntity<Guid>, IMultiTenant {

    /// <summary>
    /// 多租户Id
    /// </summary>
    public Guid? TenantId { get;set; }
    /// <summary>
    /// 结构客户端id
    /// </summary>
    public Guid ClientId { get; set; }
    /// <summary>
    /// 结构客户端
    /// </summary>
    [ForeignKey(nameof(ClientId))]
    public StructureClient Client{get;set;}

    /// <summary>
    /// 编号
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Code)]
    public string Code{get;set;}

    /// <summary>
    /// 名称
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Name)]
    public string Name{get;set;}

    /// <summary>
    /// 报警值
    /// </summary>
    public double AlarmValue { get; set; }

    /// <summary>
    /// 报警时间
    /// </summary>
    public int AlarmTime { get; set; }

    /// <summary>
    /// 说明
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Text)]
    public string Description{get;set;}

    /// <summary>
    /// Parameterless constructor kept for the ORM to build instances when loading rows.
    /// </summary>
    protected StructureNode()
    {
    }

    /// <summary>
    /// 创建一个结构节点
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="tenantId">多租户Id</param>
    /// <param name="clientId">客户端Id</param>
    /// <param name="client">客户端</param>
    /// <param name="code">编号</param>
    /// <param name="name">名称</param>
    /// <param name="alarmValue">报警值</param>
    /// <param name="alarmTime">报警时间</param>
    /// <param name="description">说明</param>
    public StructureNode(Guid id, Guid? tenantId, Guid clientId, StructureClient client, string code, string name, double alarmValue, int alarmTime, string description) : base(id)
    {
        TenantId = tenantId;
        ClientId = clientId;
        Client = client;
        Code = code;
        Name = name;
        // AlarmValue and AlarmTime are per-node thresholds; no range or sign check is applied
        // here.
        AlarmValue = alarmValue;
        AlarmTime = alarmTime;
        Description = description;
    }
}
