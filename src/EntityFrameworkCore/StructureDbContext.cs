using System;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Zalvotia.Ics.Structure.Infos;
using Zalvotia.Ics.Structure.Records;

namespace Zalvotia.Ics.Structure.EntityFrameworkCore;

/// <summary>
/// 结构数据库上下文
/// </summary>
public class StructureDbContext : DbContext
{
    /// <summary>
    /// Name of the shadow property that keeps the receiver of a StructureData row.
    /// </summary>
    public const string StructureDataClientId = "ClientId";

    /// <summary>
    /// 结构信息
    /// </summary>
    public DbSet<StructureInfo> StructureInfos { get; set; }

    /// <summary>
    /// 结构客户端
    /// </summary>
    public DbSet<StructureClient> StructureClients { get; set; }

    /// <summary>
    /// 结构节点
    /// </summary>
    public DbSet<StructureNode> StructureNodes { get; set; }

    /// <summary>
    /// 结构应变计静力水准
    /// </summary>
    public DbSet<StructureStrainClient> StructureStrainClients { get; set; }

    /// <summary>
    /// 结构三向监测数据
    /// </summary>
    public DbSet<StructureData> StructureData { get; set; }

    /// <summary>
    /// 结构应变计静力水准数据
    /// </summary>
    public DbSet<StructureStrainData> StructureStrainData { get; set; }

    /// <summary>
    /// 结构三向综合数据
    /// </summary>
    public DbSet<StructureRecord> StructureRecords { get; set; }

    /// <summary>
    /// 结构三向报警记录
    /// </summary>
    public DbSet<StructureAlarmRecord> StructureAlarmRecords { get; set; }

    /// <summary>
    /// 结构应变计报警记录
    /// </summary>
    public DbSet<StructureStrainAlarmRecord> StructureStrainAlarmRecords { get; set; }

    /// <summary>
    /// 创建结构数据库上下文
    /// </summary>
    /// <param name="options">数据库上下文选项</param>
    public StructureDbContext(DbContextOptions<StructureDbContext> options) : base(options)
    {
    }

    /// <summary>
    /// Names each table StructureDbProperties.DbTablePrefix + entity class name in
    /// StructureDbProperties.DbSchema.
    /// </summary>
    /// <param name="builder">模型构建器</param>
    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);

        builder.Entity<StructureRecord>().Property(x => x.ExtraProperties).HasConversion(
            v => JsonSerializer.Serialize(v, (JsonSerializerOptions)null),
            v => JsonSerializer.Deserialize<ExtraPropertyDictionary>(v, (JsonSerializerOptions)null));
        builder.Entity<StructureData>().Property<Guid>(StructureDataClientId);

        foreach (var entityType in builder.Model.GetEntityTypes())
        {
            entityType.SetTableName(StructureDbProperties.DbTablePrefix + entityType.ClrType.Name);
            entityType.SetSchema(StructureDbProperties.DbSchema);
        }
    }
}
