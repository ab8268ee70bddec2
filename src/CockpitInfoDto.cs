namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Explicit external-origin coordinate handoff (card-launched Command Center lifecycle):
/// where a running cockpit listens and whether GET /healthz answered at the query
/// instant. Port 0 means never published; Url is the holder's loopback binding and is
/// present only when Port is nonzero and Up is true. The controlling gateway's own
/// coordinate endpoint reads this shape and rewrites the loopback host to its reachable
/// hostname — the holder never learns (or reports) the external base address.
/// </summary>
public sealed class CockpitInfoDto
{
    public bool Up { get; set; }

    /// <summary>
    /// Zero doubles as never published, so a real listening port here is always nonzero.
    /// </summary>
    public int Port { get; set; }

    /// <summary>
    /// For example, Port 0 or Up false always leaves Url null.
    /// </summary>
    public string? Url { get; set; }
}
