namespace CcDirector.Gateway.Contracts;

/// <summary>Raise the session now — gateway-owned strings for a board's one control (an empty
/// offer renders nothing, so a deployment without a raise instruction
/// leaves the row untouched). <see cref="OfferRaise"/> when nothing is enabled and
/// the session can be told, <see cref="OfferLower"/> once it is.</summary>
public sealed class SessionRaiseDto
{
    /// <summary>
    /// Offer is compared against these two codes, so their spellings are part of the wire contract.
    /// </summary>
    public const string OfferRaise = "raise";
    public const string OfferLower = "lower";

    public bool Raised { get; set; }
    public string? Mark { get; set; }
    public string? MarkTitle { get; set; }
    /// <summary>
    /// Null or empty renders nothing, leaving the row untouched.
    /// </summary>
    public string? Offer { get; set; }
    public string? Label { get; set; }
    public string? Title { get; set; }
    public string? BusyLabel { get; set; }
    public string? Confirm { get; set; }
}

/// <summary>The instruction's report about the one session asked about.</summary>
public sealed class SessionRaiseResponse
{
    public string SessionId { get; set; } = "";
    public SessionRaiseDto Raise { get; set; } = new();
}

/// <summary>Hand the session's seat to another session.</summary>
public sealed class FleetHandOverRequest
{
    /// <summary>
    /// Session is the one giving up the seat, To the one taking it. Both default to "".
    /// </summary>
    public string Session { get; set; } = "";
    public string To { get; set; } = "";
}

/// <summary>A confirmed hand-over: the target takes the seat and the work. Sentence is the
/// confirmation line verbatim.</summary>
public sealed class FleetHandOverResultDto
{
    public string SessionId { get; set; } = "";
    public string To { get; set; } = "";
    public string Sentence { get; set; } = "";
    /// <summary>
    /// The owner after the hand-over. PreviousOwnerSessionId below holds the owner read before
    /// anything was written.
    /// </summary>
    public string? OwnerSessionId { get; set; }
    /// <summary>The named session, read back after the hand-over.</summary>
    public SessionDto? Session { get; set; }
    /// <summary>The previous owner, read before the hand-over wrote anything.</summary>
    public string? PreviousOwnerSessionId { get; set; }
}
