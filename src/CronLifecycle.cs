namespace CcDirector.Gateway.Contracts;

/// <summary>Lifecycle words of a scheduled job.</summary>
public static class CronLifecycle
{
    /// <summary>
    /// Lowercase wire words. Persisted or sent job states must match one of these four exactly.
    /// </summary>
    public const string Active = "active";
    public const string Paused = "paused";
    public const string Spent = "spent";
    public const string Off = "off";
}
