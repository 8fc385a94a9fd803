using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Auditing;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Structure.Records;

/// <summary>
/// 结构三向监测数据
/// </summary>
public class StructureData : Entity<Guid>,IHasCreationTime
{
    /// <summary>
    /// 设备号
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Code)]
    public string DeviceNo { get; set; }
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
    public double De { get; set; }
    /// <summary>
    /// 北分量
    /// </summary>
    public double Dn { get; set; }
    /// <summary>
    /// 天分量
    /// </summary>
    public double Du { get; set; }

    /// <summary>
    /// Parameterless constructor kept for the ORM to build instances when loading rows.
    /// </summary>
    protected StructureData()
    {
    }

    /// <summary>
    /// 创建结构三向监测数据
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="deviceNo">设备号</param>
    /// <param name="recordTime">记录时间</param>
    /// <param name="creationTime">创建时间</param>
    /// <param name="de">东分量</param>
    /// <param name="dn">北分量</param>
    /// <param name="du">天分量</param>
    public StructureData(Guid id, string deviceNo, DateTime recordTime, DateTime creationTime, double de, double dn, double du) : base(id)
    {
        // This reading carries no tenant or node key, only a device number, so rows are tied to a
        // node only through matching that number.
        DeviceNo = deviceNo;
        RecordTime = recordTime;
        // CreationTime has a protected setter, so the constructor is the only place the caller can
        // set it.
        CreationTime = creationTime;
        De = de;
        Dn = dn;
        Du = du;
    }
}
