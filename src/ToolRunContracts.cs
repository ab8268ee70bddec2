namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One named tool run, from a fixed set the gateway allow-lists. Unlike
/// CheckCommandDto this carries no shell text — the process is started with an
/// argument array, so filenames are never shell-parsed.
/// </summary>
public sealed class ToolRunRequest
{
    /// <summary>
    /// TimeoutS is an optional int; when it is null the default applies. The bounds are in seconds,
    /// and nothing here enforces them.
    /// </summary>
    public const int DefaultTimeoutS = 120;
    public const int MinTimeoutS = 1;
    public const int MaxTimeoutS = 3600;

    public string Name { get; set; } = "";
    /// <summary>
    /// init-only: the list can be filled but not replaced after construction. Each item is passed
    /// as one argv entry.
    /// </summary>
    public List<string> Args { get; init; } = new();

    /// <summary>The working folder to run in; the gateway re-checks.</summary>
    public string? Cwd { get; set; }

    public int? TimeoutS { get; set; }
}

/// <summary>One frame of a tool-run body's stream; <see cref="Stream"/> names the kind.</summary>
public sealed class ToolRunChunk
{
    /// <summary>
    /// Wire strings, so they must match what stream readers compare against exactly.
    /// </summary>
    public const string StreamStart = "start";
    public const string StreamStdout = "stdout";
    public const string StreamStderr = "stderr";
    public const string StreamExit = "exit";

    /// <summary>One of the four stream values above.</summary>
    public string Stream { get; set; } = "";
    public string? Data { get; set; }

    /// <summary>
    /// Set on the frames where they apply, such as the start or exit frame; null elsewhere.
    /// </summary>
    public int? Pid { get; set; }
    public int? ExitCode { get; set; }
    public bool? TimedOut { get; set; }
    public long? DurationMs { get; set; }
    public string? Error { get; set; }
}
