namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The token numbers a token cap reads.
/// </summary>
public sealed class TokenTotalsDto
{
    /// <summary>
    /// long, because totals summed across records can pass int's range.
    /// </summary>
    public long InputTokens { get; set; }
    public long OutputTokens { get; set; }
    public long CacheReadTokens { get; set; }
    public long CacheCreationTokens { get; set; }
    public long ContextTokens { get; set; }

    /// <summary>UTC time of the latest usage record the numbers came from; null when there were none.</summary>
    public DateTime? AsOfUtc { get; set; }
}
