using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>How a command sent to a launcher ended.</summary>
public enum LauncherCommandStatus
{
    /// <summary>
    /// Numeric under System.Text.Json defaults, so keep the member order.
    /// </summary>
    Ok,
    BadRequest,
    Error,
    Refused,
}

/// <summary>What a launcher declared.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum LauncherDeclarationState
{
    /// <summary>
    /// NotDeclared (said nothing) differs from DeclaredNothing (said an empty set). Both are
    /// distinct from an unrecognised declaration.
    /// </summary>
    NotDeclared,
    DeclaredNothing,
    Declared,
    DeclaredSomethingUnrecognised,
}

/// <summary>How a launcher can be reached.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum LauncherReach
{
    /// <summary>
    /// Written by name. NotConnected, Reconnecting and StreamDown are separate reach states, so
    /// they must not be merged when matching.
    /// </summary>
    NoLauncher,
    NotConnected,
    NotStreamCapable,
    Connected,
    Reconnecting,
    StreamDown,
}
