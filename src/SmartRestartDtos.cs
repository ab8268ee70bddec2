namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The one-click Smart Restart order: how many minutes to allow, and an optional reason.
/// </summary>
public sealed class SmartRestartStartOrder
{
    public int Minutes { get; set; }
    public string? Reason { get; set; }
}

/// <summary>
/// Answers the start order: a second order while one is running writes nothing and returns
/// the running restart.
/// </summary>
public sealed class SmartRestartStartAccepted
{
    /// <summary>
    /// For a second order while one is running, this is the running restart's value, not the one
    /// just sent.
    /// </summary>
    public int Minutes { get; set; }

    /// <summary>
    /// False when the order was refused.
    /// </summary>
    public bool Taken { get; set; } = true;

    /// <summary>
    /// The runner a relaunch order must reach. Empty when there is none.
    /// </summary>
    public string DirectorId { get; set; } = "";

    /// <summary>
    /// A reason short of the restart being available at all (section 17):
    /// mixed/legacy repositories, a remote slot, a missing workspace config record.
    /// </summary>
    public string Detail { get; set; } = "";
}
