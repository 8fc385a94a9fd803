using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Structure.Infos;

/// <summary>
/// 结构客户端
/// </summary>
public class StructureClient : FullAuditedEntity<Guid>, IMultiTenant{

    /// <summary>
    /// 多租户Id
    /// </summary>
    public Guid? TenantId { get; set; }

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
    /// 说明
    /// </summary>
    [MaxLength(StructureDbProperties.MaxLength_Text)]
    public string Description{get;set;}


    /// <summary>
    /// Parameterless constructor kept for the ORM to build instances when loading rows.
    /// </summary>
    protected StructureClient()
    {
    }

    /// <summary>
    /// 创建一个结构客户端对象
    /// </summary>
    /// <param name="id">Id</param>
    /// <param name="tenantId">多租户Id</param>
    /// <param name="infoId">结构信息Id</param>
    /// <param name="info">结构信息</param>
    /// <param name="code">编号</param>
    /// <param name="name">名称</param>
    /// <param name="description">说明</param>
    public StructureClient(
        Guid id,
        Guid? tenantId,
        Guid infoId, 
        StructureInfo info,
        string code,
        string name,
        string description) : base(id)
    {
        // The tenant is taken from the caller, not from the InfoId record, so a client can end up
        // under a different tenant than its structure.
        TenantId = tenantId;
        InfoId = infoId;
        Info = info;
        Code = code;
        Name = name;
        Description = description;
    }
}
