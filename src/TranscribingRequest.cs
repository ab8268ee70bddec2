namespace CcDirector.Gateway.Contracts;

/// <summary>One machine's on/off, for that machine's own gateway — the body of <c>/api/system/transcribing</c>.</summary>
public sealed class TranscribingRequest
{
    /// <summary>
    /// A body that leaves the field out turns transcribing on, not off.
    /// </summary>
    public bool Transcribing { get; set; } = true;
}
