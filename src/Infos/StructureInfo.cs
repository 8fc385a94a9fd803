using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Structure.Infos;

/// <summary>
/// 结构信息
/// </summary>
public class StructureInfo : FullAuditedEntity<Guid>, IMultiTenant {

    /// <summary>
    /// 多租户Id
    /// </summary>
    public Guid? TenantId { get;set; }

    /// <summary>
    /// 名称
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Name)]
    public string Name {get;set;}

    /// <summary>
    /// 排序
    /// </summary>
    public int OrderNum {get;set;}

    /// <summary>
    /// 说明
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Text)]
    public string Description {get;set;}

    /// <summary>
    /// Parameterless constructor kept for the ORM to build instances when loading rows.
    /// </summary>
    protected StructureInfo()
    {
    }

    /// <summary>
    /// 创建结构信息
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="tenantId">多租户Id</param>
    /// <param name="name">名称</param>
    /// <param name="orderNum">排序</param>
    /// <param name="description">说明</param>
    public StructureInfo(
        Guid id,
        Guid? tenantId,
        string name,
        int orderNum,
        string description) : base(id)
    {
        TenantId = tenantId;
        Name = name;
        // OrderNum only sets the display order; duplicate values are not rejected.
        OrderNum = orderNum;
        Description = description;
    }
}
