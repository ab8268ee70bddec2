/*
 * Request and response for restoring an interrupted session by ID. They take an optional target
 * director and a route, and report the resulting session, any context sent, and journal cleanup.
 */
using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

public sealed class RestoreInterruptedRequest
{
    public string? ToDirectorId { get; set; }

    public string SessionId { get; set; } = "";

    public string Via { get; set; } = "";
}

public sealed class RestoreInterruptedResponse
{
    public bool Restored { get; set; }
    public SessionDto? TargetSession { get; set; }
    public string? ContextSent { get; set; }
    public bool JournalCleaned { get; set; }
}
