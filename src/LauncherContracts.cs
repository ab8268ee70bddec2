using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Request to launch a director. Null fields mean "use the director's configured default".
/// </summary>
public sealed class LaunchDirectorRequest
{
    public string? Workspace { get; set; }

    /// <summary>
    /// An omitted value keeps this 30-second default.
    /// </summary>
    public int TimeoutMs { get; set; } = 30_000;
}

/// <summary>
/// Request to shut a director down.
/// </summary>
public sealed class ShutdownDirectorRequest
{
    public bool Force { get; set; }

    public string? Reason { get; set; }

    public int? ConfirmSessions { get; set; }

    /// <summary>
    /// An omitted value keeps this 15-second default.
    /// </summary>
    public int TimeoutMs { get; set; } = 15_000;
}
