namespace CcDirector.Gateway.Contracts;

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

/// <summary>
/// The <c>seat</c> → <c>station</c> rename, across a gateway upgrade: the
/// program that serializes the old name and the program that reads the new
/// one must both keep working meanwhile.
///
/// Both names, both ways, while they coexist. Both written means one
/// meaning — and differing values are an error, never a silent pick. A
/// deserialized object always carries the new name, so the rest of the
/// gateway reads one.
/// </summary>
public static class StationJsonBridge
{
    /// <summary>
    /// Only a marker string; nothing shown compares it with a running version, so removal stays a
    /// manual step.
    /// </summary>
    public const string RemovedIn = "2.44.0";

    /// <summary>
    /// Prefix for most entries below; lookups match Type.FullName exactly and ordinally, so a moved
    /// namespace silently drops that type from the bridge.
    /// </summary>
    private const string C = "CcDirector.Gateway.Contracts.";

    /// <summary>Every renamed property: the type's full name, its new C# name and its old one.</summary>
    public static readonly IReadOnlyList<Renamed> Fields = new Renamed[]
    {
        new(C + "CronJobDto", "Station", "Seat"),
        new(C + "CronRunProblemDto", "Station", "Seat"),
        new(C + "CronFactoryDoneRunDto", "Station", "Seat"),
        new(C + "CronRunRecord", "Station", "Seat"),
        new(C + "CronFactoryChoiceDto", "Stations", "Seats"),
        new(C + "FactoryTalkDto", "StationId", "SeatId"),
        new(C + "FactoryDraftRowDto", "StationCountText", "SeatCountText"),
        new(C + "FactoryListRowDto", "StationCountText", "SeatCountText"),
        new(C + "FactoryPageViewDto", "StationCountText", "SeatCountText"),
        new(C + "FactoryPageViewDto", "Stations", "Seats"),
        new(C + "FactorySeatLineDto", "StationId", "SeatId"),
        new(C + "FactorySeatRowDto", "StationId", "SeatId"),
        new(C + "FactoryProblemItemDto", "StationText", "SeatText"),
        new(C + "FactoryBriefDto", "Station", "Seat"),
        new(C + "FactoryBriefHistoryResponse", "Station", "Seat"),
        new(C + "FactoryCheckStateDto", "Station", "Seat"),
        new(C + "FactoryDefinitionChangesDto", "Stations", "Seats"),
        new(C + "FactoryDefinitionSeatChangeDto", "Station", "Seat"),
        new(C + "FactoryDefinitionStartChangeDto", "Station", "Seat"),
        new(C + "FactoryDefinitionRuleChangeDto", "Station", "Seat"),
        new(C + "FactoryDrawingLaneDto", "StationId", "SeatId"),
        new(C + "FactoryDrawingNodeDto", "StationId", "SeatId"),
        new(C + "FactoryKitResponse", "Station", "Seat"),
        new(C + "FactoryCheckDto", "Station", "Seat"),
        new(C + "FactoryNameFindingDto", "StationId", "SeatId"),
        new(C + "FactoryJournalEntryDto", "Station", "Seat"),
        new(C + "AddFactoryJournalEntryRequest", "Station", "Seat"),
        new(C + "FactoryAttachmentDto", "Station", "Seat"),
        new(C + "AddFactoryAttachmentRequest", "Station", "Seat"),
        new(C + "FactoryRecordsJournalGroupDto", "Station", "Seat"),
        new(C + "FactoryRecordsAttachmentRowDto", "StationText", "SeatText"),
        new(C + "RegisterFactoryRequest", "BossStation", "BossSeat"),
        new(C + "RegisterFactoryRequest", "Stations", "Seats"),
        new(C + "RegisteredFactoryDto", "BossStation", "BossSeat"),
        new(C + "RegisteredFactoryDto", "Stations", "Seats"),
        new(C + "FactoryTalkStartedDto", "Station", "Seat"),
        new(C + "FactorySeatPageViewDto", "StationId", "SeatId"),
        new(C + "CronUnlinkResultDto", "Station", "Seat"),
        new(C + "FactoryWatchCharacterDto", "Station", "Seat"),
        new(C + "FactoryWatchStepDto", "Station", "Seat"),
        new(C + "FleetMissionResponse", "StationMoved", "SeatMoved"),
        new(C + "FleetMissionResponse", "StationNote", "SeatNote"),
        new(C + "HandoverRequest", "FactoryStation", "FactorySeat"),
        new(C + "CrashJournalSessionDto", "FactoryStation", "FactorySeat"),
        new(C + "InterruptedSessionDto", "FactoryStation", "FactorySeat"),
        new(C + "SetMissionRequest", "MoveStation", "MoveSeat"),
        new(C + "MissionAttachResultDto", "StationMoved", "SeatMoved"),
        new(C + "MissionAttachResultDto", "StationNote", "SeatNote"),
        new(C + "NewSessionRequest", "FactoryStation", "FactorySeat"),
        new(C + "SessionDto", "FactoryStation", "FactorySeat"),
        new(C + "TriggerDto", "Station", "Seat"),
        new(C + "TriggerAssignmentDto", "Station", "Seat"),
        new("CcDirector.Gateway.MailDesk.MailDeskRouteTarget", "Station", "Seat"),
        new("CcDirector.Gateway.MailDesk.MailDeskRouteEntry", "Station", "Seat"),
        new("CcDirector.Gateway.Api.MailDeskRouteJson", "Station", "Seat"),
        new("CcDirector.Gateway.MailDesk.MailDeskChannelRow", "Station", "Seat"),
        new(C + "WorkspaceSession", "FactoryStation", "FactorySeat"),
        new(C + "SmartRestartHistoryEntryDto", "SessionsLabel", "SeatsLabel"),
        new(C + "SmartRestartHistoryEntryDto", "Sessions", "Seats"),
        new(C + "WorkspaceDocument", "SessionOutcome", "SeatOutcome"),
        new(C + "WorkspaceDocument", "Sessions", "Seats"),
        new(C + "WorkspaceSummaryDto", "SessionCount", "SeatCount"),
        new(C + "WorkspaceSecretFinding", "SessionId", "SeatSessionId"),
        new(C + "WorkspaceRestoreRequest", "Sessions", "Seats"),
        new(C + "WorkspaceRestoreRequest", "ForceSessions", "ForceSeats"),
        new(C + "WorkspaceRestoreOrder", "Sessions", "Seats"),
        new(C + "WorkspaceRestoreOrder", "ForceSessions", "ForceSeats"),
        new(C + "WorkspaceRestoreAccepted", "Sessions", "Seats"),
        new(C + "WorkspaceRestoreMark", "SessionId", "SeatSessionId"),
        new(C + "WorkspaceDevReportPassRequest", "SessionId", "SeatSessionId"),
        new(C + "WorkspaceRestoreClaim", "SessionId", "SeatSessionId"),
    };

    /// <summary>
    /// A type with several renamed properties gets one array, so AddOldNames handles all of them in
    /// one pass. A duplicate entry would add a second old property with the same JSON name.
    /// </summary>
    private static readonly Dictionary<string, Renamed[]> ByType = Fields
        .GroupBy(f => f.Type, StringComparer.Ordinal)
        .ToDictionary(g => g.Key, g => g.ToArray(), StringComparer.Ordinal);

    /// <summary>Hand-written JSON keys: new key → old key.</summary>
    public static readonly IReadOnlyDictionary<string, string> Keys =
        new Dictionary<string, string>(StringComparer.Ordinal) { ["station"] = "seat" };

    /// <summary>
    /// Weakly keyed so an object that never reaches OnDeserialized, because deserializing threw
    /// first, does not keep its entry alive.
    /// </summary>
    private static readonly ConditionalWeakTable<object, Dictionary<string, List<(string Json, object? Value)>>> Seen = new();

    /// <summary>
    /// The old key beside every new key in <paramref name="doc"/>, so that
    /// what the gateway writes stays readable by an older gateway.
    /// </summary>
    public static void AddOldKeys(IDictionary<string, object?> doc)
    {
        // Only keys already present are copied; a document without "station" gains no "seat", and
        // an existing "seat" is overwritten by the new key's value.
        ArgumentNullException.ThrowIfNull(doc);

        foreach (var (newKey, oldKey) in Keys)
        {
            if (doc.TryGetValue(newKey, out var value))
                doc[oldKey] = value;
        }
    }

    /// <summary>
    /// Wires the bridge into <paramref name="options"/> and returns them.
    /// </summary>
    public static JsonSerializerOptions Attach(JsonSerializerOptions options)
    {
        ArgumentNullException.ThrowIfNull(options);

        // Chains onto any resolver already set instead of replacing it. Attach must run before the
        // options are first used, since System.Text.Json locks options after first use.
        options.TypeInfoResolver =
            (options.TypeInfoResolver ?? new DefaultJsonTypeInfoResolver())
            .WithAddedModifier(AddOldNames);
        return options;
    }

    /// <summary>
    /// Both names, both directions: one serialized property becomes two (the
    /// old one written beside the new) and takes a deserialized value from
    /// either; one deserialized object remembers which names its values came
    /// in under, and after deserializing reconciles them — one name a value
    /// is that value, both names the same value are that value, both names
    /// differing are an error, and a null never takes the other name's value
    /// down with it.
    ///
    /// The new property is found by its C# property, not its JSON name; the
    /// old JSON name follows the options' naming policy.
    /// </summary>
    private static void AddOldNames(JsonTypeInfo info)
    {
        // Non-object contracts and types absent from Fields pass through unchanged.
        if (info.Kind != JsonTypeInfoKind.Object || info.Type.FullName is not { } type
            || !ByType.TryGetValue(type, out var fields))
            return;

        var names = new Dictionary<string, (string Old, string New)>(StringComparer.Ordinal);
        var setters = new Dictionary<string, Action<object, object?>>(StringComparer.Ordinal);

        foreach (var field in fields)
        {
            // Matched by C# property name because JSON names depend on the naming policy. A
            // missing or renamed property fails when the contract is built, not on a request.
            var property = info.Properties.SingleOrDefault(p => p.AttributeProvider is PropertyInfo pi
                && pi.Name == field.NewProperty)
                ?? throw new InvalidOperationException(
                    $"[StationJsonBridge] {type} has no serialized property {field.NewProperty}.");

            // Example: with camelCase, "Seat" becomes "seat", matching how the new "Station" is
            // written as "station".
            var oldName = info.Options.PropertyNamingPolicy?.ConvertName(field.OldProperty) ?? field.OldProperty;
            var newName = property.Name;

            names[field.NewProperty] = (oldName, newName);

            // The old property shares the new one's getter, serialize condition and converter, so
            // both names are always written with the same value. It is never required, so old
            // senders may omit it.
            var old = info.CreateJsonPropertyInfo(property.PropertyType, oldName);
            old.Get = property.Get;
            old.ShouldSerialize = property.ShouldSerialize;
            old.CustomConverter = property.CustomConverter;
            old.IsRequired = false;

            // Read-only properties get no old setter, and their old name is ignored on input.
            if (property.Set is { } set)
            {
                setters[field.NewProperty] = set;
                property.Set = (obj, value) =>
                {
                    // Each setter records which JSON name delivered the value before assigning it.
                    // The last one read wins the field until the check below runs.
                    Remember(obj, field.NewProperty, newName, value);
                    set(obj, value);
                };
                old.Set = (obj, value) =>
                {
                    Remember(obj, field.NewProperty, oldName, value);
                    set(obj, value);
                };
            }

            info.Properties.Add(old);
        }

        // Any existing callback is kept and runs after the reconcile, so it sees the settled
        // value.
        var prior = info.OnDeserialized;
        info.OnDeserialized = obj =>
        {
            if (Seen.TryGetValue(obj, out var values))
            {
                // Removed first so a later throw still leaves nothing behind for this object.
                Seen.Remove(obj);
                foreach (var (property, given) in values)
                {
                    // The same name twice counts once, so a repeated key is never mistaken for a
                    // conflict.
                    var distinct = given.Select(v => v.Json).Distinct(StringComparer.Ordinal).Count();
                    if (distinct < 2 || given.Skip(1).All(v => SameValue(given[0].Value, v.Value, info.Options)))
                        continue;

                    // Both names, and they disagree: one meaning or an
                    // error, never a silent pick. A null beside a value is
                    // that value.
                    var kept = given.Where(v => v.Value is not null).ToList();
                    // Example: "seat": null, "station": "A" keeps "A". Two different non-null
                    // values throw.
                    if (kept.Count > 0 && kept.Skip(1).All(v => SameValue(kept[0].Value, v.Value, info.Options)))
                        setters[property](obj, kept[0].Value);
                    else
                        throw new JsonException(
                            $"Both '{names[property].Old}' and '{names[property].New}' were sent on {info.Type.Name}, with different values. " +
                            $"They are one field, under its old and its new name; send '{names[property].New}' only.");
                }
            }
            prior?.Invoke(obj);
        };
    }

    private static void Remember(object obj, string property, string jsonName, object? value)
    {
        // GetOrCreateValue needs the Dictionary's parameterless constructor, so this table uses
        // the default, case-sensitive comparer.
        var byProperty = Seen.GetOrCreateValue(obj);
        if (!byProperty.TryGetValue(property, out var list))
            byProperty[property] = list = [];
        list.Add((jsonName, value));
    }

    private static bool SameValue(object? a, object? b, JsonSerializerOptions options)
    {
        // Null equals only null here; the null-beside-a-value case is settled by the caller.
        if (a is null || b is null)
            return a is null && b is null;
        if (a.Equals(b))
            return true;

        // Compared as serialized: an enum's two spellings are one value here.
        return JsonElement.DeepEquals(
            JsonSerializer.SerializeToElement(a, a.GetType(), options),
            JsonSerializer.SerializeToElement(b, b.GetType(), options));
    }

    /// <summary>One renamed property of the type named <paramref name="Type"/> (its full name).</summary>
    public sealed record Renamed(string Type, string NewProperty, string OldProperty);
}
