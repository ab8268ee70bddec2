using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>How a command sent to a director ended.</summary>
public enum DirectorCommandStatus
{
    /// <summary>
    /// No converter is attached, so under System.Text.Json defaults the order is the number sent.
    /// Add new statuses only at the end.
    /// </summary>
    Ok,
    BadRequest,
    NotFound,
    Conflict,
    Error,
    Locked,
    Timeout,
    TunnelDropped,
}

/// <summary>The state of a request to restart a director.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DirectorRestartRequestState
{
    /// <summary>
    /// Written by member name through JsonStringEnumConverter, so order does not matter on the
    /// wire. Renaming does.
    /// </summary>
    Pending,
    Accepted,
    Declined,
    Expired,
    Abandoned,
    Completed,
}

/// <summary>Types of frame on a director stream.</summary>
public enum DirectorStreamFrameType
{
    /// <summary>
    /// Numeric by default, the same as the other unattributed frame enums. Keep the order stable.
    /// </summary>
    Size,
    Binary,
    Closed,
}
