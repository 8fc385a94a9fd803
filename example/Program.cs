/*
 * Starts the application on the example module and recreates the SQLite database. It then writes
 * one structure with a receiver, two measuring points, a strain gauge, a record and two alarms,
 * and adds three rounds of readings half an hour apart. A second scope reads everything back by
 * id, by point code and by gauge device number, and lists the readings that fall between 08:00 and
 * 08:30, both ends included.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Settings;
using Zalvotia.Ics.Structure.EntityFrameworkCore;
using Zalvotia.Ics.Structure.Infos;
using Zalvotia.Ics.Structure.Records;

namespace Zalvotia.Ics.Structure.Example;

/// <summary>
/// 示例程序: the host's part of an application built on the structure module.
/// </summary>
public static class Program
{
    /// <summary>
    /// 启动应用, 写入并读取结构数据
    /// </summary>
    public static async Task Main()
    {
        // Configuration, including the connection string the EF Core module reads, is looked up
        // from the executable's directory; the using disposes the application when Main ends.
        using var app = await AbpApplicationFactory.CreateAsync<StructureExampleModule>(options =>
            options.Configuration.BasePath = AppContext.BaseDirectory);
        // Initialization runs each module's OnApplicationInitialization, where the EF Core module
        // already calls EnsureCreated.
        await app.InitializeAsync();
        Console.WriteLine("Started modules: " + string.Join(", ", app.Modules.Select(m => m.Type.Name)));
        Console.WriteLine("Setting providers: " + string.Join(", ",
            app.ServiceProvider.GetServices<ISettingDefinitionProvider>().Select(p => p.GetType().Name)));

        // Every timestamp derives from this fixed start, so the printed window and readings are
        // the same on each run.
        var start = new DateTime(2026, 12, 1, 8, 0, 0);
        var info = new StructureInfo(Guid.NewGuid(), null, "North Bridge", 1, "Main span");
        var client = new StructureClient(Guid.NewGuid(), null, info.Id, info, "R-01", "Receiver 1", "East pier");
        var nodes = new[]
        {
            new StructureNode(Guid.NewGuid(), null, client.Id, client, "P-01", "Point 1", 5, 60, "Mid span"),
            new StructureNode(Guid.NewGuid(), null, client.Id, client, "P-02", "Point 2", 5, 60, "Quarter span")
        };
        var gauge = new StructureStrainClient(Guid.NewGuid(), null, info.Id, info, "Gauge 1", "G-01", 10, 60, 200, 60, 0.5, 1500, 0.1, 20, 0, "Deck");
        // The record and the point alarm belong to the first point; the record's ExtraProperties
        // are stored as a JSON column.
        var record = new StructureRecord(Guid.NewGuid(), nodes[0].Id, nodes[0], start, start,
            new ExtraPropertyDictionary { ["Temperature"] = 21.5 });
        var alarm = new StructureAlarmRecord(Guid.NewGuid(), null, nodes[0].Id, nodes[0], start, start, 6.1, 0.2, -0.3, 5);
        var strainAlarm = new StructureStrainAlarmRecord(Guid.NewGuid(), null, gauge.Id, gauge, start, start, 1, 0.5, 1510, 1500, 0.1, 21, 20, 0, 250, 200);

        using (var scope = app.ServiceProvider.CreateScope())
        {
            var services = scope.ServiceProvider;
            var database = services.GetRequiredService<StructureDbContext>().Database;
            // Dropping and recreating the database clears rows from earlier runs; the code and
            // device-number lookups take the first match, so leftover P-02 or G-01 rows would make
            // them ambiguous.
            database.EnsureDeleted();
            database.EnsureCreated();
            Console.WriteLine("Database: " + database.GetDbConnection().DataSource + " (started afresh)");

            // Every InsertAsync saves at once, and all repositories resolved from this scope share
            // one scoped StructureDbContext.
            await services.GetRequiredService<IRepository<StructureInfo, Guid>>().InsertAsync(info);
            await services.GetRequiredService<IRepository<StructureClient, Guid>>().InsertAsync(client);
            var nodeRepository = services.GetRequiredService<IStructureNodeRepository>();
            foreach (var node in nodes)
            {
                await nodeRepository.InsertAsync(node);
            }
            await services.GetRequiredService<IStructureStrainClientRepository>().InsertAsync(gauge);
            await services.GetRequiredService<IRepository<StructureRecord, Guid>>().InsertAsync(record);
            await services.GetRequiredService<IRepository<StructureAlarmRecord, Guid>>().InsertAsync(alarm);
            await services.GetRequiredService<IRepository<StructureStrainAlarmRecord, Guid>>().InsertAsync(strainAlarm);

            // Readings at 08:00, 08:30 and 09:00; the window asked for below ends at 08:30.
            var dataRepository = services.GetRequiredService<IStructureDataRepository>();
            var strainDataRepository = services.GetRequiredService<IStructureStrainDataFastRepository>();
            // Round i writes, for each point, De = i, Dn = -i and Du = 0.5 * i with the point's
            // code as DeviceNo, plus one gauge reading with value 200 + i; round 1, at 08:30,
            // gives De 1 and value 201.
            for (var i = 0; i < 3; i++)
            {
                var time = start.AddMinutes(30 * i);
                foreach (var node in nodes)
                {
                    // The receiver id is passed apart from the reading because the data repository
                    // keeps it in a shadow column, not in a property of StructureData.
                    await dataRepository.InsertAsync(client.Id, new StructureData(Guid.NewGuid(), node.Code, time, time, i, -i, 0.5 * i));
                }
                await strainDataRepository.InsertAsync(gauge.Id, new StructureStrainData(Guid.NewGuid(), null, gauge.Id, gauge.DeviceNo, time, time, 1, 0.5, 1500 + i, 1500, 0.1, 21, 20, 0, 200 + i, 0, 90, 30));
            }
        }

        // A new scope gives a new StructureDbContext, so the lookups below query SQLite instead of
        // returning the instances tracked during the writes.
        using (var scope = app.ServiceProvider.CreateScope())
        {
            var services = scope.ServiceProvider;
            var storedInfo = await services.GetRequiredService<IRepository<StructureInfo, Guid>>().GetAsync(info.Id);
            Console.WriteLine($"Structure: {storedInfo.Name} ({storedInfo.Description})");
            var storedClient = await services.GetRequiredService<IRepository<StructureClient, Guid>>().GetAsync(client.Id);
            Console.WriteLine($"Receiver: {storedClient.Code} {storedClient.Name} ({storedClient.Description})");
            var nodeRepository = services.GetRequiredService<IStructureNodeRepository>();
            foreach (var node in nodes)
            {
                var storedNode = await nodeRepository.GetAsync(node.Id);
                Console.WriteLine($"Measuring point: {storedNode.Code} {storedNode.Name}, alarm value {storedNode.AlarmValue}");
            }
            var gaugeRepository = services.GetRequiredService<IStructureStrainClientRepository>();
            var storedGauge = await gaugeRepository.GetAsync(gauge.Id);
            Console.WriteLine($"Strain gauge: {storedGauge.DeviceNo} {storedGauge.Name}, K {storedGauge.K}");

            // The lookup returns the first point with this code; an unknown code would give null,
            // and the Name access would then throw.
            var byCode = await nodeRepository.GetByCodeAsync("P-02");
            Console.WriteLine($"Point by code P-02: {byCode.Name}");
            // This string overload searches by device number, unlike the Guid lookup above.
            var byDeviceNo = await gaugeRepository.GetAsync("G-01");
            Console.WriteLine($"Gauge by device number G-01: {byDeviceNo.Name}");

            var storedRecord = await services.GetRequiredService<IRepository<StructureRecord, Guid>>().GetAsync(record.Id);
            // ExtraProperties come back through JSON deserialization, so Temperature prints 21.5
            // from a JSON element rather than from a double.
            Console.WriteLine($"Record of {nodes.Single(n => n.Id == storedRecord.NodeId).Code} at {storedRecord.RecordTime:HH:mm}: " +
                string.Join(", ", storedRecord.ExtraProperties.Select(p => $"{p.Key} = {p.Value}")));
            var storedAlarm = await services.GetRequiredService<IRepository<StructureAlarmRecord, Guid>>().GetAsync(alarm.Id);
            Console.WriteLine($"Alarm: De {storedAlarm.De}, Dn {storedAlarm.Dn}, Du {storedAlarm.Du} over {storedAlarm.AlarmValue}");
            var storedStrainAlarm = await services.GetRequiredService<IRepository<StructureStrainAlarmRecord, Guid>>().GetAsync(strainAlarm.Id);
            Console.WriteLine($"Strain alarm: value {storedStrainAlarm.Value} over {storedStrainAlarm.AlarmValue}");

            // With both bounds inclusive, each point lists its 08:00 and 08:30 readings (De 0 and
            // 1) and leaves out the 09:00 one; the gauge lists values 200 and 201.
            var end = start.AddMinutes(30);
            Console.WriteLine($"Readings from {start:HH:mm} to {end:HH:mm}:");
            var dataRepository = services.GetRequiredService<IStructureDataFastRepository>();
            foreach (var node in nodes)
            {
                // Readings are matched by joining the point to data rows that have the same
                // receiver id and a DeviceNo equal to the point's code.
                foreach (var data in await dataRepository.GetListAsync(node.Id, start, end))
                {
                    Console.WriteLine($"  {node.Code} {data.RecordTime:HH:mm} De {data.De}, Dn {data.Dn}, Du {data.Du}");
                }
            }
            foreach (var data in await services.GetRequiredService<IStructureStrainDataFastRepository>().GetListAsync(gauge.Id, start, end))
            {
                Console.WriteLine($"  {data.DeviceNo} {data.RecordTime:HH:mm} value {data.Value}");
            }
        }

        await app.ShutdownAsync();
    }
}
