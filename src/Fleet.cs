namespace CcDirector.Gateway.Contracts;

/// <summary>Verbs of the fleet doorbell.</summary>
public static class FleetDoorbellVerbs
{
    /// <summary>
    /// Ring is the only doorbell verb.
    /// </summary>
    public const string Ring = "ring";
}

/// <summary>Notices in a fleet inbox.</summary>
public static class FleetInboxNotices
{
    /// <summary>
    /// Kebab-case notice word that a reader matches exactly.
    /// </summary>
    public const string NoReply = "no-reply";
}

/// <summary>Outcomes of ringing the fleet doorbell.</summary>
public static class FleetRingOutcomes
{
    /// <summary>
    /// A ring either went through now ("rung") or was put off ("deferred"). There is no failure
    /// word in this set.
    /// </summary>
    public const string Rung = "rung";
    public const string Deferred = "deferred";
}
