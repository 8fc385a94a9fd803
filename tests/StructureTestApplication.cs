using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Structure.EntityFrameworkCore;

namespace Zalvotia.Ics.Structure.Tests;

/// <summary>
/// An application on StructureEntityFrameworkCoreModule whose connection string "Structure" names
/// a fresh SQLite file.
/// </summary>
public sealed class StructureTestApplication : IDisposable
{
    private readonly List<IServiceScope> _scopes = new();

    /// <summary>
    /// SQLite数据库文件
    /// </summary>
    public string DatabasePath { get; } = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

    /// <summary>
    /// 应用
    /// </summary>
    public IAbpApplicationWithInternalServiceProvider Application { get; }

    /// <summary>
    /// 创建并初始化应用
    /// </summary>
    public StructureTestApplication()
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ConnectionStrings:" + StructureDbProperties.ConnectionStringName] = "Data Source=" + DatabasePath
            })
            .Build();
        Application = AbpApplicationFactory.Create<StructureEntityFrameworkCoreModule>(options =>
            options.Services.ReplaceConfiguration(configuration));
        Application.Initialize();
    }

    /// <summary>
    /// A new scope, so that reads after writes come from the database.
    /// </summary>
    public IServiceProvider NewScope()
    {
        var scope = Application.ServiceProvider.CreateScope();
        _scopes.Add(scope);
        return scope.ServiceProvider;
    }

    /// <summary>
    /// 关闭应用并删除数据库文件
    /// </summary>
    public void Dispose()
    {
        _scopes.ForEach(scope => scope.Dispose());
        Application.Shutdown();
        Application.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(DatabasePath);
    }
}
