namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One host launcher as shown on a director's card.
/// </summary>
public sealed class LauncherDto
{
    public int Pid { get; set; }
    public string MachineName { get; set; } = "";
    public string Version { get; set; } = "";
    public DateTime StartedAt { get; set; }
    public DateTime LastSeenAt { get; set; }
    public DateTime RegisteredAt { get; set; }

    /// <summary>
    /// This is the only nullable timestamp here. The others fall back to DateTime.MinValue when
    /// unset.
    /// </summary>
    public DateTime? StreamClosedAt { get; set; }
}
