namespace CcDirector.Gateway.Contracts;

/// <summary>Kinds of voice display.</summary>
public static class VoiceDisplayKinds
{
    /// <summary>
    /// camelCase wire words, unlike the kebab-case licence words.
    /// </summary>
    public const string GaveUp = "gaveUp";
    public const string WingmanError = "wingmanError";
    public const string Held = "held";
}

/// <summary>Tones of the wingman's now card.</summary>
public static class WingmanNowCardTones
{
    /// <summary>
    /// Cyan is the only tone declared here.
    /// </summary>
    public const string Cyan = "cyan";
}
