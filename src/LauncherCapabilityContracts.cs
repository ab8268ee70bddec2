/*
 * Defines the launcher's command vocabulary as string constants, plus the data shapes used to
 * declare which commands a launcher supports, to send it a command, and to return an answer. Knows
 * checks a token against KnownTokens without regard to case. A command names its Verb from the
 * vocabulary and carries optional fields beside it. Results are built through the static
 * factories, which set Status and then either Payload or Error.
 */
using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Launcher capability/command identity vocabulary.
/// </summary>
public static class LauncherCapabilities
{
    public const string DirectorStart = "director/start";

    public const string DirectorStop = "director/stop";
    public const string DirectorRestart = "director/restart";
    /// <summary>
    /// Constant interpolation builds this token from DirectorRestart. Its value is
    /// "director/restart:only-if-empty", and it stays in step if the restart token ever changes.
    /// </summary>
    public const string DirectorRestartOnlyIfEmpty = $"{DirectorRestart}:only-if-empty";
    public const string Launch = "launch";
    public const string Apps = "apps";
    public const string Files = "files";
    public const string DirectorUpdate = "director/update";
    public const string DirectorUpdateStatus = "director/update-status";

    /// <summary>
    /// Lists each of the nine constants above once. Knows recognises only what appears here, so a
    /// new constant must also be added to this list.
    /// </summary>
    public static readonly IReadOnlyList<string> KnownTokens =
    [
        DirectorStart, DirectorStop, DirectorRestart, DirectorRestartOnlyIfEmpty,
        Launch, Apps, Files, DirectorUpdate, DirectorUpdateStatus,
    ];

    /// <summary>
    /// True when the token is one of <see cref="KnownTokens"/> (case-insensitive).
    /// </summary>
    public static bool Knows(string token) =>
        !string.IsNullOrWhiteSpace(token)
        && KnownTokens.Any(t => string.Equals(t, token, StringComparison.OrdinalIgnoreCase));
}

/// <summary>
/// Describes what a launcher declares about itself. The nullable bools and strings let an
/// unreported value stay null, which is distinct from false or empty.
/// </summary>
public sealed class LauncherCapabilityDeclaration
{
    /// <summary>
    /// Starts as an empty list, so a declaration that sets nothing lists no commands rather than
    /// holding null.
    /// </summary>
    public List<string> Commands { get; set; } = new();
    public bool? RestartSignalArmed { get; set; }
    public string? ServingRootKey { get; set; }
    public bool? ServingRootIsInstanceHome { get; set; }
    public string? DirectorVersion { get; set; }
}

/// <summary>
/// One flat shape carries the fields for every verb. Anything a sender leaves unset keeps its
/// default: null strings, false flags, and zero for Limit and TimeoutMilliseconds.
/// </summary>
public sealed class LauncherCommand
{
    /// <summary>One of <see cref="LauncherCapabilities"/> verbs.</summary>
    public string Verb { get; set; } = "";

    public string? Workspace { get; set; }
    public bool OnlyIfEmpty { get; set; }

    public string? Path { get; set; }
    public string? App { get; set; }
    public string? Query { get; set; }
    public int Limit { get; set; }
    public int TimeoutMilliseconds { get; set; }

    public string? Args { get; set; }
    public string? Cwd { get; set; }
    public bool Headless { get; set; }
    public bool ConfirmProtected { get; set; }
}

public sealed class LauncherCommandResult
{
    public LauncherCommandStatus Status { get; set; }
    public string? Error { get; set; }

    public string? Payload { get; set; }

    /// <summary>
    /// Derived from Status alone. Ok and OkWithPayload set it to Ok, Refuse sets Refused, and Fail
    /// takes whatever status the caller passes.
    /// </summary>
    public bool IsOk => Status == LauncherCommandStatus.Ok;

    public static LauncherCommandResult Ok() => new() { Status = LauncherCommandStatus.Ok };

    public static LauncherCommandResult OkWithPayload(string payload) =>
        new() { Status = LauncherCommandStatus.Ok, Payload = payload };

    public static LauncherCommandResult Fail(LauncherCommandStatus status, string error) => new()
    {
        Status = status,
        Error = error,
    };

    /// <summary>
    /// Shorthand for Fail with LauncherCommandStatus.Refused, with the reason placed in Error.
    /// </summary>
    public static LauncherCommandResult Refuse(string reason) => new()
    {
        Status = LauncherCommandStatus.Refused,
        Error = reason,
    };
}
