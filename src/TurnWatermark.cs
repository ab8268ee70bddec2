namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The count a push was made against, so the gateway can tell a stale one.
/// </summary>
public sealed class TurnWatermark
{
    public string SessionId { get; set; } = "";
    public string Generation { get; set; } = "";
    /// <summary>
    /// Only comparable with counts for the same SessionId and Generation; a count taken in another
    /// generation says nothing about this one.
    /// </summary>
    public int Count { get; set; }
}
