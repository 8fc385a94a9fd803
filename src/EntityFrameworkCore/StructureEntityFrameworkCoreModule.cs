/*
 * Registers StructureDbContext on SQLite, using the connection string from configuration, and maps
 * the generic IRepository of five entity types to EfCoreRepository. When the application starts,
 * it creates the database schema. The point, gauge and reading repositories, which have classes of
 * their own, are not listed here.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Structure.Infos;
using Zalvotia.Ics.Structure.Records;

namespace Zalvotia.Ics.Structure.EntityFrameworkCore;

/// <summary>
/// 结构EF Core模块; stores the entities on SQLite with the connection string named
/// StructureDbProperties.ConnectionStringName.
/// </summary>
[DependsOn(typeof(StructureDomainModule))]
public class StructureEntityFrameworkCoreModule : AbpModule
{
    /// <summary>
    /// 注册数据库上下文与仓储
    /// </summary>
    /// <param name="context">服务配置上下文</param>
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The connection string is read by the name held in
        // StructureDbProperties.ConnectionStringName.
        var connectionString = context.Services.GetConfiguration()
            .GetConnectionString(StructureDbProperties.ConnectionStringName);
        // AddDbContext registers the context as scoped, so repositories resolved in one scope
        // share its change tracker, and a new scope gets a fresh context.
        context.Services.AddDbContext<StructureDbContext>(options => options.UseSqlite(connectionString));

        // Repositories are transient, but each one wraps the scope's single context.
        context.Services.AddTransient<IRepository<StructureInfo, Guid>, EfCoreRepository<StructureDbContext, StructureInfo, Guid>>();
        context.Services.AddTransient<IRepository<StructureClient, Guid>, EfCoreRepository<StructureDbContext, StructureClient, Guid>>();
        context.Services.AddTransient<IRepository<StructureRecord, Guid>, EfCoreRepository<StructureDbContext, StructureRecord, Guid>>();
        context.Services.AddTransient<IRepository<StructureAlarmRecord, Guid>, EfCoreRepository<StructureDbContext, StructureAlarmRecord, Guid>>();
        context.Services.AddTransient<IRepository<StructureStrainAlarmRecord, Guid>, EfCoreRepository<StructureDbContext, StructureStrainAlarmRecord, Guid>>();
    }

    /// <summary>
    /// 创建数据库结构
    /// </summary>
    /// <param name="context">应用初始化上下文</param>
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // The context is scoped, so it is resolved inside a scope created here and disposed with
        // it.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the tables only if the database does not exist yet; it does not
        // change the schema of an existing database.
        scope.ServiceProvider.GetRequiredService<StructureDbContext>().Database.EnsureCreated();
    }
}
