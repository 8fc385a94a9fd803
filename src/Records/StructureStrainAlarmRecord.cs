using Zalvotia.Ics.Structure.Infos;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Structure.Records;

/// <summary>
/// 结构应变计报警记录
/// </summary>
public class StructureStrainAlarmRecord : Entity<Guid>,IHasCreationTime, IMultiTenant{

    /// <summary>
    /// 多租户Id
    /// </summary>
    public Guid? TenantId { get;set; }

    /// <summary>
    /// 应变客户端
    /// </summary>
    public Guid ClientId { get; set; }

    /// <summary>
    /// 应变客户端
    /// </summary>
    [ForeignKey(nameof(ClientId))]
    public StructureStrainClient Client { get;protected set; }

    /// <summary>
    /// 记录时间
    /// </summary>
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreationTime { get; protected set; }

    /// <summary>
    /// 协议常数
    /// </summary>
    public double E { get; set; }

    /// <summary>
    /// 标准常数
    /// </summary>
    public double K { get; set; }

    /// <summary>
    /// 设备频率输出
    /// </summary>
    public double Fi { get; set; }

    /// <summary>
    /// 测量频率输出
    /// </summary>
    public double Fo { get; set; }

    /// <summary>
    /// 修正常数
    /// </summary>
    public double B { get; set; }

    /// <summary>
    /// 当前设备温度
    /// </summary>
    public double Ti { get; set; }

    /// <summary>
    /// 当前测量温度
    /// </summary>
    public double To { get; set; }

    /// <summary>
    /// 基准值
    /// </summary>
    public double BaseValue { get; set; }

    /// <summary>
    /// 数值
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// 报警值
    /// </summary>
    public double AlarmValue { get; set; }

    /// <summary>
    /// Parameterless constructor kept for the ORM to build instances when loading rows.
    /// </summary>
    protected StructureStrainAlarmRecord()
    {
    }

    /// <summary>
    /// 创建结构应变计静力水准报警记录
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="tenantId">多租户Id</param>
    /// <param name="clientId">应变客户端Id</param>
    /// <param name="client">应变客户端</param>
    /// <param name="recordTime">记录时间</param>
    /// <param name="creationTime">创建时间</param>
    /// <param name="e">协议常数</param>
    /// <param name="k">标准常数</param>
    /// <param name="fi">设备频率输出</param>
    /// <param name="fo">测量频率输出</param>
    /// <param name="b">修正常数</param>
    /// <param name="ti">当前设备温度</param>
    /// <param name="to">当前测量温度</param>
    /// <param name="baseValue">基准值</param>
    /// <param name="value">数值</param>
    /// <param name="alarmValue">报警值</param>
    public StructureStrainAlarmRecord(Guid id, Guid? tenantId, Guid clientId, StructureStrainClient client, DateTime recordTime, DateTime creationTime, double e, double k, double fi, double fo, double b, double ti, double to, double baseValue, double value, double alarmValue) : base(id)
    {
        // The calibration inputs (E, K, Fi, Fo, B, Ti, To, BaseValue) are stored with Value, so a
        // past alarm can be checked against the inputs in force when it was raised.
        TenantId = tenantId;
        ClientId = clientId;
        // Both the key and the navigation are set; the client passed should have an Id equal to
        // clientId.
        Client = client;
        RecordTime = recordTime;
        CreationTime = creationTime;
        E = e;
        K = k;
        Fi = fi;
        Fo = fo;
        B = b;
        Ti = ti;
        To = to;
        BaseValue = baseValue;
        Value = value;
        AlarmValue = alarmValue;
    }
}
