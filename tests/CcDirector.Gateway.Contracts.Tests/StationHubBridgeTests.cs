/*
 * Checks that StationHubBridge, attached to contractless MessagePack options, writes a renamed
 * field under both its Station and Seat keys, reads either key, and leaves types it does not cover
 * byte-for-byte unchanged.
 */
using System.Text.Json;
using CcDirector.Gateway.Contracts;
using MessagePack;
using MessagePack.Resolvers;

namespace CcDirector.Gateway.Contracts.Tests;

public class StationHubBridgeTests
{
    private static readonly MessagePackSerializerOptions Plain =
        MessagePackSerializerOptions.Standard.WithResolver(ContractlessStandardResolver.Instance);

    private static readonly MessagePackSerializerOptions Bridged = StationHubBridge.Attach(Plain);

    private static JsonElement AsJson(byte[] bytes) =>
        JsonDocument.Parse(MessagePackSerializer.ConvertToJson(bytes)).RootElement;

    /// <summary>
    /// Writes a hand-made key map with the plain options and reads it back through the bridge, so a
    /// test can send any mix of keys, nils included.
    /// </summary>
    private static CronFactoryDoneRunDto Read(Dictionary<string, object> map) =>
        MessagePackSerializer.Deserialize<CronFactoryDoneRunDto>(MessagePackSerializer.Serialize(map, Plain), Bridged);

    [Fact]
    public void WritesBothKeysAloneAndInsideAList()
    {
        var run = new CronFactoryDoneRunDto { Station = "editor", JobName = "nightly" };

        var alone = AsJson(MessagePackSerializer.Serialize(run, Bridged));
        Assert.Equal("editor", alone.GetProperty("Station").GetString());
        Assert.Equal("editor", alone.GetProperty("Seat").GetString());

        // Inside a list each element must still get both keys, so the bridge has to reach nested
        // items, not just the top value.
        var inList = AsJson(MessagePackSerializer.Serialize(new List<CronFactoryDoneRunDto> { run }, Bridged))[0];
        Assert.Equal("editor", inList.GetProperty("Seat").GetString());
        Assert.Equal("nightly", inList.GetProperty("JobName").GetString());
    }

    [Fact]
    public void ReadsEitherKeyAndANilGivesTheOther()
    {
        Assert.Equal("editor", Read(new() { ["Seat"] = "editor" }).Station);
        Assert.Equal("editor", Read(new() { ["Station"] = null, ["Seat"] = "editor" }).Station);
        Assert.Equal("editor", Read(new() { ["Station"] = "editor", ["Seat"] = null }).Station);
        Assert.Equal("editor", Read(new() { ["Station"] = "editor", ["Seat"] = "editor" }).Station);

        // Two different values under the two keys are refused; MessagePack may wrap the bridge's
        // error, so the message is read from the inner exception when there is one.
        var e = Assert.ThrowsAny<MessagePackSerializationException>(() =>
            Read(new() { ["Station"] = "editor", ["Seat"] = "reviewer" }));
        Assert.Contains("'Seat' and 'Station'", (e.InnerException ?? e).Message);
    }

    [Fact]
    public void TypeOutsideTheTableIsWrittenUnchanged()
    {
        var choice = new CronSeatChoiceDto { Id = "editor", Label = "Editor" };
        Assert.Equal(MessagePackSerializer.Serialize(choice, Plain), MessagePackSerializer.Serialize(choice, Bridged));
    }
}
