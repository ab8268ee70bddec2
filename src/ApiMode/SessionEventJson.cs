using System.Text.Json;

namespace CcDirector.Gateway.Contracts.ApiMode;

/// <summary>
/// The shared <see cref="JsonSerializerOptions"/> for API-mode session events (ADR-0007 SS3.3): written
/// by Dispatcher's event writer and read by Gateway's event tailer. ONE shared definition, not two
/// copies. ADR-0008 S9: a wire concern has exactly one owner, the contracts layer.
/// </summary>
public static class SessionEventJson
{
    /// <summary>The shared serializer options (out-of-order metadata tolerance, read-only).</summary>
    public static JsonSerializerOptions Options { get; } = CreateOptions();

    /// <summary>
    /// Built once for the static Options property, so every writer and reader shares one instance.
    /// </summary>
    private static JsonSerializerOptions CreateOptions()
    {
        // ADR-0008 S9: a wire concern has exactly one owner, the contracts layer.
        var options = new JsonSerializerOptions
        {
            // ADR-0007 SS3.3 / SS20.5 rule: producers
            // write metadata before a status payload, but a reader (and the
            // journal's own replay) tolerates an event whose discriminator
            // arrives out of order - the payload shape is determined by
            // request_id + event_kind, never by property order. The framing
            // itself (length then payload then terminator) carries the real
            // ordering guarantee.
            AllowOutOfOrderMetadataProperties = true,
        };

        // ADR-0008 S12: no caller mutates these options - the serializer caches per-type converters.
        options.MakeReadOnly(populateMissingResolver: true);
        // MakeReadOnly fills in the default reflection resolver when none was set, then locks the
        // options. Any later attempt to change them throws InvalidOperationException.
        return options;
    }
}
