namespace CcDirector.Gateway.Contracts;

/// <summary>Kinds of a factory brief version.</summary>
public static class FactoryBriefVersionKinds
{
    /// <summary>
    /// Only these two words are recognised. An unmatched kind is a different string, not a
    /// fallback.
    /// </summary>
    public const string Brief = "brief";
    public const string Definition = "definition";
}

/// <summary>Kinds of element in a factory drawing.</summary>
public static class FactoryDrawingKinds
{
    /// <summary>
    /// Start elements share the "start-" prefix, and end elements the "end-" prefix. Note that
    /// HandOff is "handoff" with no hyphen, so it cannot be derived from the member name.
    /// </summary>
    public const string StartClock = "start-clock";
    public const string StartEvery = "start-every";
    public const string StartTalk = "start-talk";
    public const string StartByStation = "start-by-station";
    public const string HandOff = "handoff";
    public const string Task = "task";
    public const string Decision = "decision";
    public const string EndDone = "end-done";
    public const string EndStop = "end-stop";
    public const string Tone = "tone";
    public const string Chip = "chip";
}

/// <summary>Layouts of a factory drawing.</summary>
public static class FactoryDrawingLayouts
{
    /// <summary>
    /// Narrow is the only layout word declared here.
    /// </summary>
    public const string Narrow = "narrow";
}

/// <summary>The verb of a factory machine question.</summary>
public static class FactoryMachineQuestionContract
{
    /// <summary>
    /// A single kebab-case verb that the sending and receiving sides must spell identically.
    /// </summary>
    public const string Verb = "factory-machine-question";
}

/// <summary>States of a factory seat's brief.</summary>
public static class FactorySeatBriefStates
{
    /// <summary>
    /// "file" is also a PathStatusCodes word. Compare within this class's context, not by string
    /// alone.
    /// </summary>
    public const string Published = "published";
    public const string Drafts = "drafts";
    public const string File = "file";
}

/// <summary>Why a factory talk was refused.</summary>
public static class FactoryTalkRefusalKinds
{
    /// <summary>
    /// "refused" names both a general refusal kind and other outcomes elsewhere. The field's owning
    /// class decides its meaning.
    /// </summary>
    public const string NoWorkingCopy = "no-working-copy";
    public const string Refused = "refused";
    public const string AlreadyStarting = "already-starting";
    public const string DidNotAnswer = "did-not-answer";
    public const string NoDirector = "no-director";
}

/// <summary>States of a factory talk.</summary>
public static class FactoryTalkStates
{
    /// <summary>
    /// Note the order is not lifecycle order. "starting" precedes "started" in time, and
    /// "already-open" is a separate result.
    /// </summary>
    public const string Started = "started";
    public const string Starting = "starting";
    public const string AlreadyOpen = "already-open";
}

/// <summary>Who watches a factory.</summary>
public enum FactoryWatchAudience
{
    /// <summary>
    /// No converter is attached, so with System.Text.Json defaults Owner is 0 and Contributor is 1.
    /// </summary>
    Owner,
    Contributor,
}

/// <summary>Layouts of the factory watch.</summary>
public static class FactoryWatchLayout
{
    /// <summary>
    /// Three layout words. Any other string is not a declared layout.
    /// </summary>
    public const string Workshop = "workshop";
    public const string Hub = "hub";
    public const string Lines = "lines";
}
