using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Structure.Infos;

/// <summary>
/// 结构应变计静力水准
/// </summary>
public class StructureStrainClient : FullAuditedEntity<Guid>, IMultiTenant{

    /// <summary>
    /// 多租户Id
    /// </summary>
    public Guid? TenantId{get;set;}

    /// <summary>
    /// 结构信息Id
    /// </summary>
    public Guid InfoId { get; set; }

    /// <summary>
    /// 结构信息
    /// </summary>
    [ForeignKey(nameof(InfoId))]
    public StructureInfo Info { get; set; }

    /// <summary>
    /// 名称
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Name)]
    public string Name{get;set;}

    /// <summary>
    /// 设备编号
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Code)]
    public string DeviceNo { get; set; }

    /// <summary>
    /// 数据时间
    /// </summary>
    public ushort DataTime { get; set; }

    /// <summary>
    /// 上传时间
    /// </summary>
    public ushort UploadTime { get; set; }

    /// <summary>
    /// 报警值
    /// </summary>
    public double AlarmValue { get; set; }

    /// <summary>
    /// 报警时间
    /// </summary>
    public int AlarmTime { get; set; }

    /// <summary>
    /// 标准常数
    /// </summary>
    public double K { get; set; }

    /// <summary>
    /// 测量频率输出
    /// </summary>
    public double Fo { get; set; }

    /// <summary>
    /// 修正常数
    /// </summary>
    public double B { get; set; }

    /// <summary>
    /// 当前测量温度
    /// </summary>
    public double To { get; set; }
    /// <summary>
    /// 基准值
    /// </summary>
    public double BaseValue { get; set; }


    /// <summary>
    /// 说明
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Text)]
    public string Description{get;set;}

    /// <summary>
    /// Parameterless constructor kept for the ORM to build instances when loading rows.
    /// </summary>
    protected StructureStrainClient()
    {
    }

    /// <summary>
    /// 创建结构应变计静力水准
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="tenantId">多租户Id</param>
    /// <param name="infoId">结构信息Id</param>
    /// <param name="info">结构信息</param>
    /// <param name="name">名称</param>
    /// <param name="deviceNo">设备编号</param>
    /// <param name="dataTime">数据时间</param>
    /// <param name="uploadTime">上传时间</param>
    /// <param name="alarmValue">报警值</param>
    /// <param name="alarmTime">报警时间</param>
    /// <param name="k">标准常数</param>
    /// <param name="fo">测量频率输出</param>
    /// <param name="b">修正常数</param>
    /// <param name="to">当前测量温度</param>
    /// <param name="baseValue">基准值</param>
    /// <param name="description">说明</param>
    public StructureStrainClient(
        Guid id,
        Guid? tenantId,
        Guid infoId,
        StructureInfo info,
        string name,
        string deviceNo,
        ushort dataTime,
        ushort uploadTime,
        double alarmValue,
        int alarmTime,
        double k,
        double fo,
        double b,
        double to,
        double baseValue,
        string description) : base(id)
    {
        TenantId = tenantId;
        InfoId = infoId;
        Info = info;
        Name = name;
        DeviceNo = deviceNo;
        // DataTime and UploadTime are ushort, so they are capped at 65535 in whatever unit they
        // use.
        DataTime = dataTime;
        UploadTime = uploadTime;
        AlarmValue = alarmValue;
        AlarmTime = alarmTime;
        // K, Fo, B, To and BaseValue are the stored defaults for this gauge; each reading row
        // keeps its own copies, so editing these does not change past records.
        K = k;
        Fo = fo;
        B = b;
        To = to;
        BaseValue = baseValue;
        Description = description;
    }
}
