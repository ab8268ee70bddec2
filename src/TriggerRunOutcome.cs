namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Tells what a manual start did — the checker's outcome vocabulary, minus the
/// interval sleep. This also covers the checker ending Nothing to do or Paused,
/// which start nothing.
/// </summary>
public static class TriggerRunOutcome
{
    /// <summary>
    /// Wire strings, so renaming one breaks clients that compare them.
    /// </summary>
    public const string NothingToDo = "nothing-to-do";
    public const string Started = "started";
    public const string Paused = "paused";
    public const string SkippedRunning = "skipped-running";
    public const string Failed = "failed";
    public const string Screened = "screened";
    /// <summary>
    /// Outcomes added above must be added here too, or anything that checks against All will reject
    /// them.
    /// </summary>
    public static readonly string[] All = { NothingToDo, Started, Paused, SkippedRunning, Failed, Screened };
}
