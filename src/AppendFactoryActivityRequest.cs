namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The request an agent sends to append one row to a factory's
/// activity log.
/// </summary>
public sealed class AppendFactoryActivityRequest
{
    /// <summary>The factory the row belongs to.</summary>
    public string? Factory { get; set; }

    /// <summary>The reporting agent's key.</summary>
    public string? FactoryAgent { get; set; }

    /// <summary>The reporting agent's version.</summary>
    public string? FactoryAgentVersion { get; set; }

    /// <summary>The session the row is reported from.</summary>
    public string? SessionId { get; set; }

    /// <summary>What happened.</summary>
    public string? What { get; set; }

    /// <summary>How it ended, if it has an outcome.</summary>
    public string? Outcome { get; set; }

    /// <summary>The work's description.</summary>
    public string? Subject { get; set; }

    /// <summary>The deliverable's link.</summary>
    public string? Link { get; set; }

    /// <summary>Who acted.</summary>
    public string? Actor { get; set; }

    /// <summary>
    /// The id of an earlier activity row this one corrects.
    /// </summary>
    public Guid? CorrectsId { get; set; }

    /// <summary>
    /// When it happened, for time-shifted writes.
    /// </summary>
    public DateTime? OccurredUtc { get; set; }

    /// <summary>
    /// The contributor the work is done for; <c>null</c> = none.
    /// </summary>
    public string? ForContributor { get; set; }
}
