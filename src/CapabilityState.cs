using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>Whether a capability is available.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum CapabilityState
{
    /// <summary>
    /// The names go over the wire as written, so "Unknown" is a distinct value. It is not the same
    /// as a missing field.
    /// </summary>
    Available,
    Unavailable,
    Unknown,
}
