using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>The paths whose status the holder should report.</summary>
public sealed class PathStatusRequest
{
    public List<string> Paths { get; set; } = new();
}

/// <summary>One status row per requested path.</summary>
public sealed class PathStatusResponse
{
    /// <summary>
    /// Holds one row for each requested path.
    /// </summary>
    public List<PathStatusDto> Paths { get; set; } = new();
}

/// <summary>One path's status: a stable code and a plain-English sentence.</summary>
public sealed class PathStatusDto
{
    public string Path { get; set; } = "";

    /// <summary>
    /// Code is the stable key to branch on. Sentence is plain English for display and is never
    /// parsed.
    /// </summary>
    public string Code { get; set; } = "";

    public string Sentence { get; set; } = "";
}
