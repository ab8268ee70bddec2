namespace CcDirector.Gateway.Contracts;

/// <summary>What a path turned out to be.</summary>
public static class PathStatusCodes
{
    /// <summary>
    /// "not-on-disk" (absent) and "not-allowed" (refused) are different results for a path.
    /// </summary>
    public const string File = "file";
    public const string Folder = "folder";
    public const string NotOnDisk = "not-on-disk";
    public const string NotAllowed = "not-allowed";
}
