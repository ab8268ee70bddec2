/*
 * Checks StationJsonBridge on System.Text.Json web options: every exported type must still build
 * its contract, renamed properties are written under the new and old names and read from either,
 * differing values throw, and AddOldKeys copies into a loose dictionary.
 */
using System.Text.Json;
using CcDirector.Gateway.Contracts;

namespace CcDirector.Gateway.Contracts.Tests;

public class StationJsonBridgeTests
{
    private static JsonSerializerOptions Options() =>
        StationJsonBridge.Attach(new JsonSerializerOptions(JsonSerializerDefaults.Web));

    [Fact]
    public void EveryPublicConcreteTypeBuildsItsContract()
    {
        var options = Options();
        var failures = new List<string>();
        // Every exported concrete, closed type is resolved, and failures are gathered so one run
        // reports them all instead of stopping at the first.
        foreach (var type in typeof(StationJsonBridge).Assembly.GetExportedTypes()
            .Where(t => !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters))
        {
            try
            {
                options.GetTypeInfo(type);
            }
            catch (Exception e)
            {
                failures.Add($"{type.FullName}: {e.Message}");
            }
        }

        Assert.Empty(failures);
    }

    [Fact]
    public void WritesBothNamesAndReadsEither()
    {
        var options = Options();

        var written = JsonSerializer.SerializeToElement(new CronJobDto { Station = "editor" }, options);
        Assert.Equal("editor", written.GetProperty("station").GetString());
        Assert.Equal("editor", written.GetProperty("seat").GetString());

        Assert.Equal("editor", JsonSerializer.Deserialize<CronJobDto>("""{"seat":"editor"}""", options).Station);
        // A null under one name gives way to the value under the other, whichever order the two
        // come in.
        Assert.Equal("editor", JsonSerializer.Deserialize<CronJobDto>("""{"station":"editor","seat":null}""", options).Station);
        Assert.Equal("editor", JsonSerializer.Deserialize<CronJobDto>("""{"seat":null,"station":"editor"}""", options).Station);
        Assert.Equal("editor", JsonSerializer.Deserialize<CronJobDto>("""{"station":"editor","seat":"editor"}""", options).Station);
    }

    [Fact]
    public void DifferingValuesUnderBothNamesThrow()
    {
        var e = Assert.Throws<JsonException>(() =>
            JsonSerializer.Deserialize<TriggerDto>("""{"station":"editor","seat":"reviewer"}""", Options()));
        // The message names both keys, so the conflicting pair can be found.
        Assert.Contains("'seat' and 'station'", e.Message);
    }

    [Fact]
    public void EveryRenamedPropertyOfATypeIsBridged()
    {
        var options = Options();
        // Both renamed properties of the request are read from their old names, so the bridge must
        // cover every renamed property of a type, not only the first.
        var request = JsonSerializer.Deserialize<WorkspaceRestoreRequest>(
            """{"seats":["a"],"forceSeats":["b"]}""", options);
        Assert.Equal(["a"], request.Sessions);
        Assert.Equal(["b"], request.ForceSessions);

        var written = JsonSerializer.SerializeToElement(request, options);
        Assert.Equal("a", written.GetProperty("sessions")[0].GetString());
        Assert.Equal("b", written.GetProperty("forceSessions")[0].GetString());
    }

    [Fact]
    public void AddOldKeysCopiesOnlyAStationThatIsThere()
    {
        var doc = new Dictionary<string, object?> { ["station"] = "editor", ["seat"] = "old" };
        // The value under station overwrites a seat that is already there.
        StationJsonBridge.AddOldKeys(doc);
        Assert.Equal("editor", doc["seat"]);

        var without = new Dictionary<string, object?> { ["name"] = "x" };
        // With no station key nothing is added.
        StationJsonBridge.AddOldKeys(without);
        Assert.Equal(["name"], without.Keys);
    }
}
