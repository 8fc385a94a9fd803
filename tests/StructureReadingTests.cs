/*
 * Checks the two reading repositories. Each must return only the readings of the requested owner
 * that fall in an inclusive time window, sorted by RecordTime whatever the insertion order. A
 * point's readings are matched by receiver id and point code; a gauge's readings are matched by
 * the client id given when they were inserted.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.Structure.Records;

namespace Zalvotia.Ics.Structure.Tests;

public class StructureReadingTests
{
    /// <summary>
    /// The window runs from 08:00 to 08:30.
    /// </summary>
    private static readonly DateTime Start = new(2026, 12, 1, 8, 0, 0);
    private static readonly DateTime End = Start.AddMinutes(30);

    [Fact]
    public async Task Node_readings_are_those_of_its_receiver_and_code_within_the_window_in_time_order()
    {
        using var test = new StructureTestApplication();
        var write = test.NewScope();
        var (_, client) = await StructureRepositoryTests.InsertStructureAsync(write, "R-01");
        // The decoys are a second receiver with its own P-01 point and a P-02 point on the first
        // receiver, so the same code under another receiver and another code under the same
        // receiver must both be excluded.
        var (_, otherClient) = await StructureRepositoryTests.InsertStructureAsync(write, "R-02");
        var node = await StructureRepositoryTests.InsertNodeAsync(write, client, "P-01");
        await StructureRepositoryTests.InsertNodeAsync(write, client, "P-02");
        await StructureRepositoryTests.InsertNodeAsync(write, otherClient, "P-01");
        var repository = write.GetRequiredService<IStructureDataRepository>();
        async Task InsertAsync(Guid clientId, string deviceNo, DateTime time, double de) =>
            await repository.InsertAsync(clientId, new StructureData(Guid.NewGuid(), deviceNo, time, time, de, 0, 0));
        // Rows are inserted out of order: De 1, 2 and 3 fall inside the window, while each De 9
        // row falls one second past End or belongs to a decoy; the expected result is 1, 2, 3.
        await InsertAsync(client.Id, "P-01", End, 3);
        await InsertAsync(client.Id, "P-01", Start, 1);
        await InsertAsync(client.Id, "P-01", Start.AddMinutes(15), 2);
        await InsertAsync(client.Id, "P-01", End.AddSeconds(1), 9);
        await InsertAsync(client.Id, "P-02", Start.AddMinutes(15), 9);
        await InsertAsync(otherClient.Id, "P-01", Start.AddMinutes(15), 9);

        var fast = test.NewScope().GetRequiredService<IStructureDataFastRepository>();
        var list = await fast.GetListAsync(node.Id, Start, End);
        Assert.Equal(new[] { 1d, 2d, 3d }, list.Select(x => x.De));
        // An unknown point id matches no node in the join, so the list is empty.
        Assert.Empty(await fast.GetListAsync(Guid.NewGuid(), Start, End));
    }

    [Fact]
    public async Task Gauge_readings_are_those_of_the_gauge_within_the_window_in_time_order()
    {
        using var test = new StructureTestApplication();
        var gauge = Guid.NewGuid();
        var repository = test.NewScope().GetRequiredService<IStructureStrainDataFastRepository>();
        async Task InsertAsync(Guid clientId, DateTime time, double value) =>
            await repository.InsertAsync(clientId, new StructureStrainData(Guid.NewGuid(), null, Guid.Empty, "G-01", time, time, 1, 0.5, 1500, 1500, 0.1, 21, 20, 0, value, 0, 90, 30));
        await InsertAsync(gauge, End, 2);
        await InsertAsync(gauge, Start, 1);
        // The value 9 rows lie one second before Start, one second after End, or under another
        // client, so only values 1 and 2 remain.
        await InsertAsync(gauge, Start.AddSeconds(-1), 9);
        await InsertAsync(gauge, End.AddSeconds(1), 9);
        await InsertAsync(Guid.NewGuid(), Start.AddMinutes(15), 9);

        var list = await test.NewScope().GetRequiredService<IStructureStrainDataFastRepository>().GetListAsync(gauge, Start, End);
        Assert.Equal(new[] { 1d, 2d }, list.Select(x => x.Value));
        Assert.All(list, x => Assert.Equal(gauge, x.ClientId));
    }
}
