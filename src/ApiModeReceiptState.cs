using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>The state of a submission's receipt.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ApiModeReceiptState
{
    /// <summary>
    /// JsonStringEnumConverter with no naming policy writes member names as they stand ("Queued").
    /// Renaming a member changes the wire word.
    /// </summary>
    Queued,
    Delivered,
    Refused,
    Unknown,
}
