/*
 * Carries one session's buffer text, its total byte count and a new cursor.
 */
namespace CcDirector.Gateway.Contracts;

public sealed class BufferResponse
{
    public string SessionId { get; set; } = "";

    public string Text { get; set; } = "";

    public long TotalBytes { get; set; }

    public long NewCursor { get; set; }
}
