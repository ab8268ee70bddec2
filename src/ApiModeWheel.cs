namespace CcDirector.Gateway.Contracts;

/// <summary>Verb names for the wheel requests.</summary>
public static class ApiModeWheelVerbs
{
    /// <summary>
    /// Wheel verbs are camelCase on the wire, unlike the kebab-case verbs elsewhere in these
    /// contracts. Match the case exactly when comparing.
    /// </summary>
    public const string TakeTheWheel = "takeTheWheel";
    public const string HandBack = "handBack";
}

/// <summary>Well-known holders of the wheel.</summary>
public static class WheelHolders
{
    /// <summary>
    /// These are plain lowercase words. "none" is an explicit holder value that a reader can
    /// compare against.
    /// </summary>
    public const string None = "none";
    public const string Protocol = "protocol";
    public const string User = "user";
}
