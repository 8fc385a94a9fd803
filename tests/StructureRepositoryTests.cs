/*
 * Round-trips the catalogue and the records through their repositories, checks the lookups by
 * point code and gauge device number, and checks the table naming in the SQLite file. Each test
 * writes through one NewScope provider and reads through another. InsertStructureAsync and
 * InsertNodeAsync are also used by the reading tests.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.Structure.Infos;
using Zalvotia.Ics.Structure.Records;

namespace Zalvotia.Ics.Structure.Tests;

public class StructureRepositoryTests
{
    private static readonly DateTime Time = new(2026, 12, 1, 8, 0, 0);

    /// <summary>
    /// Inserts a structure with OrderNum 3 and then a receiver with the given code that refers to
    /// it, and returns both.
    /// </summary>
    internal static async Task<(StructureInfo Info, StructureClient Client)> InsertStructureAsync(IServiceProvider services, string clientCode)
    {
        var info = new StructureInfo(Guid.NewGuid(), null, "North Bridge", 3, "Main span");
        var client = new StructureClient(Guid.NewGuid(), null, info.Id, info, clientCode, "Receiver", "East pier");
        await services.GetRequiredService<IRepository<StructureInfo, Guid>>().InsertAsync(info);
        await services.GetRequiredService<IRepository<StructureClient, Guid>>().InsertAsync(client);
        return (info, client);
    }

    /// <summary>
    /// The point's name is "Point " followed by its code, its alarm value is 5 and its description
    /// is empty.
    /// </summary>
    internal static Task<StructureNode> InsertNodeAsync(IServiceProvider services, StructureClient client, string code)
    {
        return services.GetRequiredService<IStructureNodeRepository>()
            .InsertAsync(new StructureNode(Guid.NewGuid(), null, client.Id, client, code, "Point " + code, 5, 60, ""));
    }

    /// <summary>
    /// The gauge is named "Gauge " followed by its device number; the round-trip test expects K 0.5
    /// and UploadTime 60 from these arguments.
    /// </summary>
    private static Task<StructureStrainClient> InsertGaugeAsync(IServiceProvider services, StructureInfo info, string deviceNo)
    {
        return services.GetRequiredService<IStructureStrainClientRepository>().InsertAsync(
            new StructureStrainClient(Guid.NewGuid(), null, info.Id, info, "Gauge " + deviceNo, deviceNo, 10, 60, 200, 60, 0.5, 1500, 0.1, 20, 0, ""));
    }

    [Fact]
    public async Task Catalogue_is_stored_in_prefixed_tables_and_read_back_by_id()
    {
        using var test = new StructureTestApplication();
        var write = test.NewScope();
        var (info, client) = await InsertStructureAsync(write, "R-01");
        var node = await InsertNodeAsync(write, client, "P-01");
        var gauge = await InsertGaugeAsync(write, info, "G-01");

        var read = test.NewScope();
        var storedInfo = await read.GetRequiredService<IRepository<StructureInfo, Guid>>().GetAsync(info.Id);
        var storedClient = await read.GetRequiredService<IRepository<StructureClient, Guid>>().GetAsync(client.Id);
        var storedNode = await read.GetRequiredService<IStructureNodeRepository>().GetAsync(node.Id);
        var storedGauge = await read.GetRequiredService<IStructureStrainClientRepository>().GetAsync(gauge.Id);
        Assert.Equal(("North Bridge", 3), (storedInfo.Name, storedInfo.OrderNum));
        Assert.Equal(("R-01", info.Id), (storedClient.Code, storedClient.InfoId));
        Assert.Equal(("P-01", client.Id, 5d), (storedNode.Code, storedNode.ClientId, storedNode.AlarmValue));
        Assert.Equal(("G-01", 0.5, (ushort)60), (storedGauge.DeviceNo, storedGauge.K, storedGauge.UploadTime));

        // A raw SQLite connection on the same file checks the real table name, which
        // OnModelCreating builds from the table prefix and the entity class name.
        using var connection = new SqliteConnection("Data Source=" + test.DatabasePath);
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = "SELECT COUNT(*) FROM IcsStructureInfo";
        // Microsoft.Data.Sqlite returns COUNT(*) as a long, so the expected value must be 1L; an
        // int 1 would not equal it.
        Assert.Equal(1L, command.ExecuteScalar());
    }

    [Fact]
    public async Task Node_is_found_by_code_and_an_unknown_code_gives_null()
    {
        using var test = new StructureTestApplication();
        var write = test.NewScope();
        var (_, client) = await InsertStructureAsync(write, "R-01");
        await InsertNodeAsync(write, client, "P-01");
        var node = await InsertNodeAsync(write, client, "P-02");

        var repository = test.NewScope().GetRequiredService<IStructureNodeRepository>();
        Assert.Equal(node.Id, (await repository.GetByCodeAsync("P-02")).Id);
        // GetByCodeAsync uses FirstOrDefaultAsync, so an unknown code gives null instead of
        // throwing.
        Assert.Null(await repository.GetByCodeAsync("P-09"));
    }

    [Fact]
    public async Task Gauge_is_found_by_device_number()
    {
        using var test = new StructureTestApplication();
        var write = test.NewScope();
        var (info, _) = await InsertStructureAsync(write, "R-01");
        // Two gauges are inserted, so the lookup must pick G-02 and not simply the first row.
        await InsertGaugeAsync(write, info, "G-01");
        var gauge = await InsertGaugeAsync(write, info, "G-02");

        var repository = test.NewScope().GetRequiredService<IStructureStrainClientRepository>();
        Assert.Equal(gauge.Id, (await repository.GetAsync("G-02")).Id);
    }

    [Fact]
    public async Task Records_are_read_back_by_id_with_their_extra_properties()
    {
        using var test = new StructureTestApplication();
        var write = test.NewScope();
        var (info, client) = await InsertStructureAsync(write, "R-01");
        var node = await InsertNodeAsync(write, client, "P-01");
        var gauge = await InsertGaugeAsync(write, info, "G-01");
        var record = new StructureRecord(Guid.NewGuid(), node.Id, node, Time, Time,
            new ExtraPropertyDictionary { ["Temperature"] = 21.5, ["Weather"] = "rain" });
        var alarm = new StructureAlarmRecord(Guid.NewGuid(), null, node.Id, node, Time, Time, 6.1, 0.2, -0.3, 5);
        var strainAlarm = new StructureStrainAlarmRecord(Guid.NewGuid(), null, gauge.Id, gauge, Time, Time, 1, 0.5, 1510, 1500, 0.1, 21, 20, 0, 250, 200);
        await write.GetRequiredService<IRepository<StructureRecord, Guid>>().InsertAsync(record);
        await write.GetRequiredService<IRepository<StructureAlarmRecord, Guid>>().InsertAsync(alarm);
        await write.GetRequiredService<IRepository<StructureStrainAlarmRecord, Guid>>().InsertAsync(strainAlarm);

        var read = test.NewScope();
        var storedRecord = await read.GetRequiredService<IRepository<StructureRecord, Guid>>().GetAsync(record.Id);
        var storedAlarm = await read.GetRequiredService<IRepository<StructureAlarmRecord, Guid>>().GetAsync(alarm.Id);
        var storedStrainAlarm = await read.GetRequiredService<IRepository<StructureStrainAlarmRecord, Guid>>().GetAsync(strainAlarm.Id);
        Assert.Equal((node.Id, Time), (storedRecord.NodeId, storedRecord.RecordTime));
        // Values are compared as text because JSON deserialization into object yields JSON
        // elements, not the original double and string.
        Assert.Equal("21.5", storedRecord.ExtraProperties["Temperature"].ToString());
        Assert.Equal("rain", storedRecord.ExtraProperties["Weather"].ToString());
        Assert.Equal((node.Id, 6.1, 0.2, -0.3), (storedAlarm.NodeId, storedAlarm.De, storedAlarm.Dn, storedAlarm.Du));
        // Value and Fi are compared with 250 and 1510, the arguments given when the strain alarm
        // was built.
        Assert.Equal((gauge.Id, 250d, 1510d), (storedStrainAlarm.ClientId, storedStrainAlarm.Value, storedStrainAlarm.Fi));
    }
}
