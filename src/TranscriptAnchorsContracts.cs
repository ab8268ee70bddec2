namespace CcDirector.Gateway.Contracts;

/// <summary>UserPromptSubmit hook payload (Claude Code → gateway).</summary>
public sealed class SubmissionProvenanceDto
{
    /// <summary>Hook envelope <c>session_id</c> (differs from fork <c>SessionId</c> in stream-json).</summary>
    public string? TranscriptId { get; set; }
    /// <summary>
    /// Empty string, not null, when the payload leaves it out.
    /// </summary>
    public string Route { get; set; } = "";
    public string IdentityKind { get; set; } = "";
    public List<SpokenSpanDto> SpokenSpans { get; set; } = new();
}

public sealed class SpokenSpanDto
{
    /// <summary>
    /// Offsets into the submitted prompt text; the unit, whether chars or bytes, is not fixed here.
    /// </summary>
    public int Start { get; set; }
    public int Length { get; set; }
}
