namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Body of POST /v1/claude/hook (development-status.md §18, OQ6). The native Claude
/// Code command hooks (SessionStart / StatsCache) POST the payload fields the runtime
/// delivered on stdin straight through: ClaudeSessionId = the runtime's session_id,
/// TranscriptPath = the runtime's transcript_path. The gateway dedupes identical
/// pairs, rate-limits per session, and relays an applicable pair to the holder as a
/// runtime-report — a report, never an authority. HookEvent names which of the
/// hooks fired (start | stats); Source is the fixed origin tag "claude-hook".
/// </summary>
public sealed record ClaudeHookRequest(
    string? ClaudeSessionId,
    string? TranscriptPath,
    string? HookEvent,
    string? Source);
