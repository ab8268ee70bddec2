/*
 * Round-trips session events through SessionEventJson.Options as the abstract SessionEvent, so the
 * "event" discriminator alone must pick the concrete type, and checks that enums are written as
 * camelCase words and that bad input throws.
 */
using System.Text.Json;
using CcDirector.Gateway.Contracts.ApiMode;

namespace CcDirector.Gateway.Contracts.Tests;

public class SessionEventJsonTests
{
    [Fact]
    public void EventsRoundTripAsTheBaseType()
    {
        SessionEvent ended = new TurnEnded
        {
            Outcome = TurnOutcome.Cancelled,
            Reason = "user",
            AgentStopReason = "cancelled",
            Usage = new TurnUsage { Input = 120, Output = 40, CacheRead = 4000, CacheWrite = 0 },
        };
        var endedJson = JsonSerializer.Serialize(ended, SessionEventJson.Options);
        Assert.Contains("\"event\":\"turnEnded\"", endedJson);
        Assert.Contains("\"outcome\":\"cancelled\"", endedJson);
        // Equality compares the whole event, nested usage included, so any field the round trip
        // drops or changes fails here.
        Assert.Equal(ended, JsonSerializer.Deserialize<SessionEvent>(endedJson, SessionEventJson.Options));

        SessionEvent asked = new PermissionRequested
        {
            RequestId = "r1",
            ToolCallId = "t1",
            Title = "Run the tests?",
            Options =
            [
                new PermissionOption { OptionId = "o1", Name = "Always", Kind = PermissionOptionKind.AllowAlways },
                new PermissionOption { OptionId = "o2", Name = "No", Kind = PermissionOptionKind.RejectOnce },
            ],
        };
        var askedJson = JsonSerializer.Serialize(asked, SessionEventJson.Options);
        Assert.Contains("\"event\":\"permissionRequested\"", askedJson);
        Assert.Contains("\"kind\":\"allowAlways\"", askedJson);
        var read = Assert.IsType<PermissionRequested>(JsonSerializer.Deserialize<SessionEvent>(askedJson, SessionEventJson.Options));
        Assert.Equal(("r1", "t1", "Run the tests?"), (read.RequestId, read.ToolCallId, read.Title));
        // The option lists are compared element by element, so each option's id, name and kind
        // must come back unchanged.
        Assert.Equal(((PermissionRequested)asked).Options, read.Options);
    }

    [Fact]
    public void ReadingToleratesALateDiscriminatorAndRefusesWrongWords()
    {
        // The discriminator comes last here, so the reader must not need it to be the first
        // property.
        var late = JsonSerializer.Deserialize<SessionEvent>(
            """{"exitCode":3,"reason":"killed","stderrTail":["x"],"event":"connectionEnded"}""", SessionEventJson.Options);
        Assert.Equal(3, Assert.IsType<ConnectionEnded>(late).ExitCode);

        // An enum given as a number is refused; outcomes are accepted only as words.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<SessionEvent>(
            """{"event":"turnEnded","outcome":1,"reason":null,"agentStopReason":null,"usage":null}""", SessionEventJson.Options));
        // A turnStarted event carrying an outcome of done must throw as well.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<SessionEvent>(
            """{"event":"turnStarted","outcome":"done"}""", SessionEventJson.Options));
    }
}
