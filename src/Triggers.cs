namespace CcDirector.Gateway.Contracts;

/// <summary>Limits on hook firings.</summary>
public static class HookFiringLimits
{
    /// <summary>
    /// At most 100 decisions in one post.
    /// </summary>
    public const int MaxDecisionsPerPost = 100;
}

/// <summary>The verb of a scheduled folder check.</summary>
public static class ScheduleFolderCheckContract
{
    public const string Verb = "folder-check";
}

/// <summary>Limits on trigger checks.</summary>
public static class TriggerCheckLimits
{
    /// <summary>
    /// Output cap of 16384 (16 KiB). The unit is not named here, unlike the Bytes-suffixed limits
    /// below.
    /// </summary>
    public const int OutputCap = 16384;
    /// <summary>
    /// 65536 bytes = 64 KiB of state.
    /// </summary>
    public const int StateCapBytes = 65536;
    /// <summary>
    /// 300 seconds = 5 minutes.
    /// </summary>
    public const int DueCheckTimeoutSeconds = 300;
    /// <summary>
    /// A long, to match content-length style values. 655360 bytes = 640 KiB.
    /// </summary>
    public const long ReportBodyLimitBytes = 655360L;
    /// <summary>
    /// The trailing slash is part of the prefix, so "check-inputs/x" matches and "check-inputsx"
    /// does not.
    /// </summary>
    public const string CheckInputsPrefix = "check-inputs/";
    /// <summary>
    /// 524288 bytes = 512 KiB across check inputs.
    /// </summary>
    public const int MaxCheckInputsBytes = 524288;
}

/// <summary>Kinds of trigger.</summary>
public static class TriggerKinds
{
    /// <summary>
    /// "definition" is also a FactoryBriefVersionKinds word. The owning class disambiguates it.
    /// </summary>
    public const string Command = "command";
    public const string Definition = "definition";
}

/// <summary>Status words of a trigger.</summary>
public static class TriggerStatusKind
{
    /// <summary>
    /// Only two status words, with "red" rather than "failed".
    /// </summary>
    public const string Ok = "ok";
    public const string Red = "red";
}
