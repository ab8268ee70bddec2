namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The holder folder lister's request: a path to list, or null/empty for the
/// user-profile root (Documents — the operator's entry point). Serializer-neutral
/// DTO in the CancelRequest/CreateSessionRequest sibling shape, and the DTO takes
/// whatever serializer attribute set the served protocol needs next.
/// </summary>
public sealed class FsListRequest
{
    /// <summary>Directory to expand; a relative value fails with relative_path_rejected.</summary>
    public string? Path { get; set; }
}
