namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Renames a session. Empty Name is rejected, never silently defaulted.
/// </summary>
public sealed class SessionUpdateRequest
{
    /// <summary>
    /// Nullable, so a missing name reaches the handler and is rejected there instead of arriving as
    /// an empty string.
    /// </summary>
    public string? Name { get; set; }
}
