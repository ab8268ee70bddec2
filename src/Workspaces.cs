using System.Text.Json;
using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One workspace record: the Director's stored file of what was running and how it ended. The user
/// can hand-edit it, so a missing or unrecognised property is ordinary and never an error.
/// </summary>
public sealed class WorkspaceDocument
{
    public int SchemaVersion { get; set; }

    public string Id { get; set; } = "";

    public string Name { get; set; } = "";

    public string Description { get; set; }

    public string Origin { get; set; }

    public string Machine { get; set; }

    public string DirectorId { get; set; }

    public string DirectorName { get; set; }

    public string DirectorVersionBefore { get; set; }

    public string DirectorVersionAfter { get; set; }

    public DateTime? StartedAtUtc { get; set; }

    public DateTime? CompletedAtUtc { get; set; }

    public string Reason { get; set; }

    /// <summary>One of <see cref="WorkspaceShutdownKinds"/>; any other word is kept as it came.</summary>
    public string ShutdownKind { get; set; }

    public string DirectorOutcome { get; set; }

    public WorkspaceSessionOutcome SessionOutcome { get; set; }

    public WorkspaceIntegrity Integrity { get; set; }

    public List<WorkspaceSession> Sessions { get; set; } = new();

    /// <summary>The team missions the sessions' <see cref="WorkspaceSession.Mission"/> refs name.</summary>
    public List<WorkspaceMissionRef> TeamMissions { get; set; } = new();

    /// <summary>Round-trip bucket for any property Director later adds to a workspace record.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>
/// One session, as Claude Director's own workspace definition records it. This is a stored file the
/// user can hand-edit, so a missing or unrecognised property is ordinary and never an error.
/// </summary>
public sealed class WorkspaceSession
{
    /// <summary>
    /// No default, so this is null in a hand-edited record that omits it. Crash-built records
    /// always carry a non-blank id.
    /// </summary>
    public string SessionId { get; set; }

    /// <summary>
    /// Defaults to empty, so an omitted name reads as "" rather than null. An explicit JSON null
    /// still sets null.
    /// </summary>
    public string Name { get; set; } = "";

    /// <summary>
    /// A string, or - when the record also carries <see cref="ModelDisplay"/> - an object. Read through
    /// its own converter so that either form deserialises and an older record does not make the whole
    /// document throw.
    /// </summary>
    [JsonConverter(typeof(WorkspaceSessionModelConverter))]
    public string Model { get; set; }

    /// <summary>
    /// The object form of <see cref="Model"/> (ADR-0011 phase 4A), written only by a Director that
    /// resolves catalogued models. null for a session whose effective model is the CLI default - which
    /// is most of them, and almost every record written before this field existed: those have no
    /// <c>model</c> property at all (ADR-0011 principle 8).
    /// </summary>
    public ModelDisplay ModelDisplay { get; set; }

    public string Agent { get; set; } = "";

    public string RepoPath { get; set; } = "";

    public PooledWorktreeRef PooledWorktree { get; set; }

    /// <summary>
    /// Where a factory session's launch packet resolved its kit from
    /// (ADR-0017 SS20) - absolute path of the kit directory it read its
    /// workflow / standing-instruction / leader-brief files from. The
    /// recorded answer, not a recomputation at restore (ADR section 24).
    /// null when there is no kit (the default Ministry, or a kit-less
    /// factory session); omitted from the file, so a record with no
    /// factory-kit context round-trips byte-identical.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string FactoryKitDirectory { get; set; }

    /// <summary>
    /// SS20: true when <see cref="FactoryKitDirectory"/> is this user's
    /// Claude Director home, carried explicitly so the answer survives a
    /// cross-user restore. Omitted in the common (false) case, so v0.01
    /// records stay byte-identical.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public bool? FactoryHome { get; set; }

    /// <summary>
    /// The Launch Packet's mission, or null for a workspace-backed session with no
    /// packet. Together with <see cref="WorkspaceDocument.TeamMissions"/> this is the
    /// source of truth the session-index mirror is rebuilt FROM, so a record that lost
    /// its mirror - or confused two missions that share a display name - rebuilds
    /// correctly (ADR-0015 SS3.3).
    /// </summary>
    public WorkspaceMissionRef Mission { get; set; }

    /// <summary>
    /// The worker's place on the team: "leader" or "worker" (AGENT-LAUNCH-PACKET SS20.4); null =
    /// a standalone worker with no team shape.
    /// </summary>
    public string Role { get; set; }

    /// <summary>The leader's session id, for a worker that reports to it; null otherwise.</summary>
    public string ReportsTo { get; set; }

    /// <summary>The planner that launched this worker, when it was not the Leader; null otherwise.</summary>
    public string ParentSessionId { get; set; }

    public string OriginKind { get; set; }

    public string WorkflowRunId { get; set; }

    public string Factory { get; set; }

    public string FactoryStation { get; set; }

    public int? FactoryDefinitionVersion { get; set; }

    /// <summary>
    /// The kit this factory session was launched from
    /// (AGENT-LAUNCH-PACKET SS19, ADR-0017) - a stable identifier, and
    /// deliberately NOT a file path (_coordination/net-zero-kit.md
    /// 5.2/7.2). Nothing in Gateway interprets it; Dispatch's launch
    /// packet owns resolving it to concrete files. Stored only, and
    /// omitted from the file when absent, so a workspace record with no
    /// factory-kit context round-trips byte-identical.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string FactoryKit { get; set; }

    public string LaunchModel { get; set; }

    public string ConnectionMode { get; set; }

    /// <summary>"preview" / "invited" / "unassigned" / "unavailable" / null (ADR-0015 SS18).</summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string Team { get; set; }

    public string OpeningPrompt { get; set; }

    public string AgentArgs { get; set; }

    public string Color { get; set; }

    /// <summary>
    /// Reads as 0 when absent. Crash-built records number sessions from 0 in creation order.
    /// </summary>
    public int SortOrder { get; set; }

    /// <summary>
    /// Crash-built records leave this null, because the journal holds no state for them.
    /// </summary>
    public WorkspaceSessionState StateAtDrain { get; set; }

    public string ClaudeSessionId { get; set; }

    public string ClaudeTranscriptPath { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string HandoverPath { get; set; }

    /// <summary>
    /// Crash-built records write "died-with-director" here.
    /// </summary>
    public string DrainState { get; set; }

    public string BlockedReason { get; set; }

    /// <summary>
    /// null when absent. Crash-built sessions start with the decision "undecided".
    /// </summary>
    public WorkspaceSessionRestore Restore { get; set; }

    /// <summary>
    /// On a crash-built record this is the journal's last update time, not an observed close.
    /// </summary>
    public DateTime? ClosedAtUtc { get; set; }

    /// <summary>
    /// <para>Set ONLY when <see cref="Restore"/>'s decision is "Covered" (ADR-0034).</para>
    /// <para>
    /// The session resume inheritance covered this session through - its successor's
    /// session id. The pair of fields closes the loop a read-only marker cannot: the
    /// marker says a resumed successor exists, but not WHICH session owns this one's
    /// work or WHERE that owner's seed is. A reader following this id lands on the
    /// owner's own seed - and when that seed has <i>also</i> been passed on, on her
    /// seed in turn, so the walk ends on the session carrying the work now, not one
    /// link early on a record that merely said "passed on".
    /// </para>
    /// <para>
    /// null when absent, so a hand-edited workspace file that still carries only the
    /// marker - or neither - deserialises cleanly (ADR-0005, ADR-0011 principle 8):
    /// the tolerant reader resolves what it can and degrades gracefully otherwise.
    /// </para>
    /// </summary>
    public string RestoredSessionId { get; set; }

    /// <summary>
    /// The seed file that owner was restored with, as Director wrote it relative to its
    /// own directory - chiefly for a future reader that joins runs/ explicitly rather
    /// than knowing the layout. null when absent, so a marker passed on before this field
    /// existed reads exactly as it did.
    /// </summary>
    public string RestoredSeedFile { get; set; }

    /// <summary>The id of the session whose markers this one carries; null when absent (ADR-0034).</summary>
    public string CoveredBy { get; set; }

    /// <summary>
    /// Why this session was covered - a short factual line written when the
    /// marker was stamped (ADR-0015 SS12: the field the UI surfaces, never
    /// asserted at read time). null when absent, i.e. the session is not covered.
    /// </summary>
    public string CoveredNote { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to a session record.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>A mission a session works on, by id and display name; either may be null.</summary>
public sealed class WorkspaceMissionRef
{
    public string Id { get; set; }

    public string Name { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to a mission ref.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>The pooled worktree a session ran in.</summary>
public sealed class PooledWorktreeRef
{
    /// <summary>Round-trip bucket for every property of a pooled worktree ref.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>The object form of a session's model (ADR-0011 phase 4A).</summary>
public sealed class ModelDisplay
{
    public string Id { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to a model display.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>
/// Reads <see cref="WorkspaceSession.Model"/> as a string, or as the id of an object form; any other
/// value is skipped and reads as null, so a hand-edited file never makes the whole document throw.
/// </summary>
public sealed class WorkspaceSessionModelConverter : JsonConverter<string>
{
    public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.String:
                return reader.GetString();
            case JsonTokenType.StartObject:
                return JsonSerializer.Deserialize<ModelDisplay>(ref reader, options)?.Id;
            default:
                reader.Skip();
                return null;
        }
    }

    public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
        => writer.WriteStringValue(value);
}

/// <summary>What the session is doing inside its workspace.</summary>
public sealed class WorkspaceSessionState
{
    public string Status { get; set; }

    public string ActivityState { get; set; }

    public string StateLabel { get; set; }

    public string TriageBucket { get; set; }

    public int? TurnCount { get; set; }

    public int? UncommittedCount { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to a session state.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>
/// A session's place in the controlled-shutdown restore work (ADR-0015 SS10.2, exposed at
/// <c>GET /workspaces/restore</c>). Director owns the WRITE of this; the reads (SS11.1) and the
/// held-out list come from Gateway's session index, which mirrors it.
/// </summary>
public sealed class WorkspaceSessionRestore
{
    /// <summary>
    /// Defaults to "undecided", so a restore block that omits the decision reads as not yet decided
    /// rather than null.
    /// </summary>
    public string Decision { get; set; } = "undecided";

    /// <summary>Director's own word for why this session was decided - may be null.</summary>
    public string Why { get; set; }

    /// <summary>The exact command that resumes the conversation (shown literally, never derived).</summary>
    public string Command { get; set; }

    public string Failure { get; set; }

    public DateTime? AttemptedAtUtc { get; set; }

    /// <summary>Present only on the markers this feature writes; null for every existing workspace.</summary>
    public string StartedToken { get; set; }

    public DateTime? StartedAtUtc { get; set; }

    /// <summary>The Director whose recovery started the restore (ADR-0024 SS4.4) - null on every existing marker.</summary>
    public string StartedByDirectorId { get; set; }

    /// <summary>Present only when a later recovery reopened this restored session as a replacement (ADR-0024).</summary>
    public DateTime? ReopenedAtUtc { get; set; }

    /// <summary>The replacement session created for this one after a late registry appeared.</summary>
    public string ReopenedSessionId { get; set; }

    /// <summary>The Director whose recovery reopened it - its durable HOME (ADR-0026 SS4.3a), read before any probe of a recorded pid.</summary>
    public string ReopenedByDirectorId { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to a session restore record.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>
/// The marker Director puts on <c>restore.launcherUpdate</c> (ADR-0025): the fate of the launcher
/// update the Director's binaries still dictate. Exposed verbatim at
/// <c>GET /workspaces/restore</c>; Director owns every write of this block, and Gateway never sets,
/// canonicalises or second-guesses a single field. Round-trips unknown fields.
/// </summary>
public sealed class WorkspaceLauncherUpdate
{
    /// <summary>Why the current binary still dictates - may be null.</summary>
    public string Reason { get; set; }

    /// <summary>The launcher version this Director was built with; null when <see cref="StagedSince"/> differs at only the reported patch (ADR-0025 SS3).</summary>
    public string From { get; set; }

    /// <summary>The launcher version the new install carries; the same abstention applies.</summary>
    public string To { get; set; }

    /// <summary>The staged launcher wish this block answers - used to detect a stale block after a later wish.</summary>
    public string StagedSince { get; set; }

    /// <summary>Director's own word for how the block was written - may be null (e.g. a note that <c>from</c> is approximate).</summary>
    public string Note { get; set; }

    /// <summary>Present only on the marker written when the update was applied.</summary>
    public DateTime? AppliedAtUtc { get; set; }

    /// <summary>Present only on the marker written when the update was applied - who applied it (ask-user, auto-safe, an approve-all grant).</summary>
    public string Result { get; set; }

    /// <summary>Present only on the marker written when the update was applied - the path of the kept previous binary (ADR-0016).</summary>
    public string PreviousBinaryKeptAt { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to a launcher-update marker.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>
/// The process-death attestation paired with a launcher update (ADR-0025 SS6): who made the new
/// Director a process, and whether it is the staged launcher on a reachable evidence surface.
/// Exposed verbatim at <c>GET /workspaces/restore</c>; Director owns the write. Round-trips unknown
/// fields.
/// </summary>
public sealed class WorkspaceRestartPerformed
{
    public string AtLocal { get; set; }

    public int? DirectorPid { get; set; }

    public string DirectorVersionAfter { get; set; }

    public WorkspaceLauncherAfter LauncherAfter { get; set; }

    public string VerifiedBy { get; set; }

    public string NotVerified { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to a restart-performed record.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>The launcher a restarted Director came up under.</summary>
public sealed class WorkspaceLauncherAfter
{
    /// <summary>Round-trip bucket for every property of a launcher-after record.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>An exclusive grant to be asked the recovery questions - one at a time, so two awake sessions never receive the same question (ADR-0015 SS5.2a).</summary>
public sealed class WorkspaceRestoreLease
{
    /// <summary>The Director the lease was granted to (a Claude Director id or "gateway-local").</summary>
    public string DirectorId { get; set; } = "";

    /// <summary>The session that acted as this Director - was asked the recovery questions, granted the lease, or confirmed the diagnostic window (ADR-0026 SS4.5) - null when that was not a session.</summary>
    public string RequestedBySessionId { get; set; }

    /// <summary>
    /// Recorded when the lease is granted. IsLiveAt does not consult it.
    /// </summary>
    public DateTime GrantedAtUtc { get; set; }

    /// <summary>
    /// Only this time drives IsLiveAt. The comparison is strict, so a lease checked exactly fifteen
    /// minutes after its last renewal is no longer live. DateTime subtraction ignores Kind, so this
    /// value and the time passed in must both be UTC. Expiry is static, so it is never serialized
    /// with the lease.
    /// </summary>
    public DateTime RenewedAtUtc { get; set; }

    /// <summary>The lease lifetime - a Director that awakens to a done leader is still restoring, and a lease that ran out under it would let another restore read the same workspace in that window (ADR-0015 SS5.2a, ADR-0025 SS4a).</summary>
    public static readonly TimeSpan Expiry = TimeSpan.FromMinutes(15);

    /// <summary>True while the holder's last activity is within <see cref="Expiry"/> of now.</summary>
    public bool IsLiveAt(DateTime nowUtc) => nowUtc - RenewedAtUtc < Expiry;

    /// <summary>Round-trip bucket for any property Director later adds to a lease.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>
/// The three honest values of the piece every view used to collapse into one word - launcher
/// updates (ADR-0025 SS5). Director computes the kind from what it actually attempted; Gateway
/// stores and renders the word and never invents a kind.
/// </summary>
public static class WorkspaceShutdownKinds
{
    /// <summary>Director attempted to close the whole workspace and every <b>session larger than one terminal window</b> confirmed (off_confirmed) within its bounded wait (ADR-0024 SS3.1).</summary>
    public const string SmartShutdown = "smart-shutdown";

    /// <summary>Director observed that close would fire notifications, the user answered, and Director DECLINED to attempt the run by closing (ADR-0024 SS3.2) - not Director closing console windows. May still have restarted the Director.</summary>
    public const string IgnoreAll = "ignore-all";

    /// <summary>The recorded Director process died rather than shutting down - previously shown as a shutdown (ADR-0024 SS3.3).</summary>
    public const string Crash = "crash";

    /// <summary>Every value this reader understands. A kind outside this list is preserved and rendered as unknown, never guessed at.</summary>
    public static readonly string[] All = [SmartShutdown, IgnoreAll, Crash];
}

/// <summary>
/// A per-session count of what survived a shutdown - Director's own recording, exposed at
/// <c>GET /workspaces/restore/outcome</c> (ADR-0016 SS4): the backing truth the header line is
/// computed from. Two honest zeros, never one collapsed number: "zero restored" and "nothing was
/// saved to restore" are different statements (SS4.1) - <see cref="NotRestoredCount"/> is how many
/// of the saved sessions were NOT brought back, NOT how many sessions exist (the count by design
/// covers only what was asked to be restored). Round-trips unknown fields, so a Director newer
/// than Gateway is safe.
/// </summary>
public sealed class WorkspaceSessionOutcome
{
    /// <summary>Derived, informational only - the UI computes it; Gateway stores it and must not compare it to itself or to the counts (ADR-0016 SS4.2). ADR-0008 S9: a JSON property because the UI reads it over HTTP.</summary>
    public string Scope
    {
        // Worked values as (restored, not restored): (0,0) gives "nothing-to-restore", (3,0) gives
        // "all", (0,2) gives "none", and (1,2) gives "some".
        get
        {
            // Checked first so that "nothing was saved" is never reported as "all" or "none".
            if (RestoredCount == 0 && NotRestoredCount == 0)
            {
                return "nothing-to-restore";
            }

            if (NotRestoredCount == 0)
            {
                return "all";
            }

            return RestoredCount == 0 ? "none" : "some";
        }
        // The setter lets the serializer accept the property when reading JSON. Any incoming value
        // is dropped, and the getter always recomputes from the two counts.
        set
        {
            // Derived only (ADR-0016 SS4.2); this setter accepts and discards the
            // serialized property so it round-trips without becoming authoritative.
        }
    }

    /// <summary>How many of the saved sessions were actually brought back running.</summary>
    public int RestoredCount { get; set; }

    /// <summary>How many of the saved sessions were NOT brought back - never the count of sessions that exist, which may be larger (SS4.1).</summary>
    public int NotRestoredCount { get; set; }

    /// <summary>
    /// Director's own words for why the rest stopped - worker rules, an ask-user mode, a
    /// concurrency limit. Free text, never asserted (SS4.2, SS9) - may be null.
    /// </summary>
    public string NotRestoredWhy { get; set; }

    /// <summary>Round-trip bucket for any property Director later adds to an outcome block.</summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement> Unknown { get; set; }
}

/// <summary>
/// One capture request. Director talks to this - not to /import - so the launch packet is built from
/// Director's own mission card (source.mission_card_file) or, failing that, a synthesised one, and
/// never from a client CLI's inline --request, whose bytes are lost at execution.
/// </summary>
public sealed class WorkspaceCaptureRequest
{
    public string Id { get; set; } = "";

    public string Name { get; set; } = "";

    public string Description { get; set; }

    /// <summary>Why the save is being taken - shown on the workspace document.</summary>
    public string Reason { get; set; }

    /// <summary>
    /// Which session is actually driving this shutdown - or null when Director is closing on the
    /// user's own say-so (ADR-0024 SS10.1b). The human in the chair is not a session, and naming a
    /// session here would sign the record for a click she never made.
    /// </summary>
    public string DrivenBySessionId { get; set; }

    /// <summary>ADR-0026 SS3.1: which session acted as the Director - read from the invoking process and never rediscovered. null when Director made the decision itself.</summary>
    public string DrivenByDirectorId { get; set; }

    /// <summary>
    /// ADR-0024 SS10.1c: a recorded case is permanent - the audit trail (SS10.1a), the crash recovery
    /// and the transferability checks all stand on it - so the Director's own evidence for the
    /// classification travels WITH the record rather than staying in whatever file the caller kept it
    /// in. Without this the import route would settle the case and then write nothing of why.
    /// Free text, never asserted as a fact (SS9); may be null.
    /// </summary>
    public string DrivenByNote { get; set; }

    /// <summary>The Director running the workspace, named when <see cref="DrivenBySessionId"/> is null (ADR-0024 SS10.1b).</summary>
    public string DirectorId { get; set; } = "";
}

/// <summary>
/// The read-only half of the overview (ADR-0015 SS10.3): the workspace document's verification and
/// how far through it the check had read. Exposed at <c>GET /workspaces/document/integrity</c>.
/// </summary>
public sealed class WorkspaceIntegrity
{
    public DateTime? CheckedAtUtc { get; set; }

    public int DocumentsSwept { get; set; }

    /// <summary>ADR-0011 principle 1: how many of the compiled-in patterns the end-of-run proof recognised while the document was swept. Fewer than <see cref="SweepPatternsTotal"/> means part of the sweep did not run, which cannot be a pass.</summary>
    public int SweepPatternsProved { get; set; }

    /// <summary>ADR-0011 principle 1: how many compiled-in patterns the sweep should have been able to recognise. 0 while the checker choke has not landed - recorded honestly as 0, never assumed passing.</summary>
    public int SweepPatternsTotal { get; set; }

    /// <summary>
    /// These lists start empty, so a reader can enumerate them without a null check and a builder
    /// can add entries directly. The crash record adds to Problems this way. An explicit JSON null
    /// still replaces the list.
    /// </summary>
    public List<string> SweepProofFailures { get; set; } = new();

    public List<WorkspaceSecretFinding> SecretFindings { get; set; } = new();

    public List<string> Problems { get; set; } = new();

    /// <summary>
    /// Defaults to false, so an integrity block that omits it never reads as ready. The crash
    /// record also sets it false explicitly, with a reason.
    /// </summary>
    public bool ReadyToRestart { get; set; }

    public string NotReadyReason { get; set; }
}

/// <summary>One suspected secret the integrity sweep found, with only a redacted excerpt of the line.</summary>
public sealed class WorkspaceSecretFinding
{
    public string SessionId { get; set; }

    public string File { get; set; } = "";

    public int Line { get; set; }

    public string Pattern { get; set; } = "";

    public string RedactedExcerpt { get; set; } = "";
}

/// <summary>Director's request to record a workspace that was held up by crash recovery rather than one that shut down (ADR-0024 SS5.5).</summary>
public sealed class WorkspaceCrashRecordRequest
{
    public string Id { get; set; } = "";

    /// <summary>The Director doing the asking - refused unless it is this workspace's own recorded Director (audit-summary.md SS11.9).</summary>
    public string DirectorId { get; set; } = "";

    /// <summary>The dead Director's own journal, lifted from the workspace so that no later run can overwrite it.</summary>
    public CrashJournalDto Journal { get; set; } = new();
}

/// <summary>A Director's crash journal: the run that wrote it and the sessions it had open.</summary>
public sealed class CrashJournalDto
{
    public string DirectorId { get; set; } = "";

    public int Pid { get; set; }

    public DateTimeOffset StartedAtUtc { get; set; }

    /// <summary>The last time the Director wrote the journal - the latest moment it is known to have lived.</summary>
    public DateTimeOffset LastUpdatedUtc { get; set; }

    public string MachineName { get; set; } = "";

    public List<CrashJournalSessionDto> Sessions { get; set; } = new();
}

/// <summary>One session as the crash journal recorded it.</summary>
public sealed class CrashJournalSessionDto
{
    public string SessionId { get; set; }

    public string Name { get; set; }

    public string Agent { get; set; }

    public string RepoPath { get; set; }

    public string ControllerSessionId { get; set; }

    public string OriginKind { get; set; }

    public string Factory { get; set; }

    public string FactoryStation { get; set; }

    public int? FactoryDefinitionVersion { get; set; }

    public string FactoryKit { get; set; }

    public string LaunchModel { get; set; }

    public string ConnectionMode { get; set; }

    public string FactoryKitDirectory { get; set; }

    public bool? FactoryHome { get; set; }

    public string MissionId { get; set; }

    public string MissionName { get; set; }

    public string ClaudeSessionId { get; set; }

    public DateTimeOffset CreatedAtUtc { get; set; }
}

/// <summary>The shape Gateway builds a crash record from - it still holds no representation of crash-runtime.md (SS5.5).</summary>
public static class WorkspaceCrashRecords
{
    /// <summary>
    /// This one text is the document's Reason and the integrity NotReadyReason, and it ends the
    /// integrity problem line, so all three always agree.
    /// </summary>
    public const string Reason = "The Director stopped without shutting down - it was killed or it crashed - so no session could write a handover.";

    /// <summary>ADR-0024 SS5.5: the id names the DEAD run, not the directors row, which dies with the process that wrote it.</summary>
    public static string IdFor(string deadDirectorId, int deadPid, DateTimeOffset deadStartedAtUtc)
    {
        // The prefix keeps at most eight ASCII letters or digits of the lowercased id, so it is
        // usable as a plain token whatever the id contained. For example, "Dir-ABC_12345"
        // lowercases to "dir-abc_12345", filters to "dirabc12345" and is cut to "dirabc12". A
        // null, empty or all-punctuation id gives an empty prefix.
        var prefix = new string((deadDirectorId ?? "").ToLowerInvariant().Where(char.IsAsciiLetterOrDigit).Take(8).ToArray());
        // An empty prefix becomes "director", so the id never has an empty segment. The start time
        // is converted to UTC before formatting, so one instant gives the same id whatever offset
        // the caller passed. With prefix "dirabc12" and pid 4242 the id is "crash-dirabc12-4242-"
        // followed by fourteen digits of UTC time, to the second. Two dead runs that match on
        // prefix, pid and start second get the same id.
        return $"crash-{(prefix.Length == 0 ? "director" : prefix)}-{deadPid}-{deadStartedAtUtc.UtcDateTime:yyyyMMddHHmmss}";
    }

    public static string IdFor(CrashJournalDto journal)
    {
        // Checked here so that a null journal fails as an argument error and not inside the field
        // reads of the other overload.
        ArgumentNullException.ThrowIfNull(journal);
        return IdFor(journal.DirectorId, journal.Pid, journal.StartedAtUtc);
    }

    /// <summary>
    /// What was running when the Director died - Director's journal, or the saved launch packets of
    /// whoever was still attached; never a full restore record (SS5.5).
    /// </summary>
    public static WorkspaceDocument Build(WorkspaceCrashRecordRequest request, string directorName, string directorVersion, string machine)
    {
        ArgumentNullException.ThrowIfNull(request);
        // The journal is the only source of sessions and times. A request without one is refused
        // as an argument error against request rather than building an empty record.
        var journal = request.Journal ?? throw new ArgumentException("a crash record needs the journal", nameof(request));
        // The journal's last update is the latest moment the dead Director is known to have
        // written. It stands in for every time on the record: each session's close time, the
        // document's start and completion, and the integrity check time.
        var diedBy = journal.LastUpdatedUtc.UtcDateTime;

        // Sessions without an id are dropped before ordering and before the index is taken, so
        // SortOrder runs 0, 1, 2 with no gaps, in creation order. OrderBy is stable, so sessions
        // created at the same instant keep their journal order. An empty journal gives an empty
        // session list, not an error. Blank optional text becomes null, so a blank value and an
        // absent one are the same state. ConnectionMode keeps only the exact word "api".
        // FactoryHome keeps only true, so false is recorded as absent. Mission is null only when
        // both its id and name are blank, and a ref that has just one keeps the other as null. The
        // journal's ControllerSessionId becomes ReportsTo. Every session starts with the decision
        // "undecided" and the drain state "died-with-director".
        var sessions = journal.Sessions
            .Where(s => !string.IsNullOrWhiteSpace(s.SessionId))
            .OrderBy(s => s.CreatedAtUtc)
            .Select((s, index) => new WorkspaceSession
            {
                SessionId = s.SessionId,
                Name = s.Name ?? "",
                Agent = s.Agent,
                RepoPath = s.RepoPath,
                ReportsTo = string.IsNullOrWhiteSpace(s.ControllerSessionId) ? null : s.ControllerSessionId,
                OriginKind = string.IsNullOrWhiteSpace(s.OriginKind) ? null : s.OriginKind,
                Factory = string.IsNullOrWhiteSpace(s.Factory) ? null : s.Factory,
                FactoryStation = string.IsNullOrWhiteSpace(s.FactoryStation) ? null : s.FactoryStation,
                FactoryDefinitionVersion = s.FactoryDefinitionVersion,
                FactoryKit = string.IsNullOrWhiteSpace(s.FactoryKit) ? null : s.FactoryKit,
                LaunchModel = string.IsNullOrWhiteSpace(s.LaunchModel) ? null : s.LaunchModel,
                ConnectionMode = s.ConnectionMode == "api" ? "api" : null,
                FactoryKitDirectory = string.IsNullOrWhiteSpace(s.FactoryKitDirectory) ? null : s.FactoryKitDirectory,
                FactoryHome = s.FactoryHome == true ? true : null,
                Mission = string.IsNullOrWhiteSpace(s.MissionId) && string.IsNullOrWhiteSpace(s.MissionName)
                    ? null
                    : new WorkspaceMissionRef
                    {
                        Id = string.IsNullOrWhiteSpace(s.MissionId) ? null : s.MissionId,
                        Name = string.IsNullOrWhiteSpace(s.MissionName) ? null : s.MissionName,
                    },
                SortOrder = index,
                ClaudeSessionId = string.IsNullOrWhiteSpace(s.ClaudeSessionId) ? null : s.ClaudeSessionId,
                CreatedAt = s.CreatedAtUtc.UtcDateTime,
                DrainState = "died-with-director",
                Restore = new WorkspaceSessionRestore { Decision = "undecided" },
                ClosedAtUtc = diedBy,
            })
            .ToList();

        // A blank directorName becomes "the Director" in the title. A blank machine falls back to
        // the journal's machine name in both the title and Machine. DirectorVersionBefore is null
        // because nothing passed in carries the dead Director's version, and DirectorVersionAfter
        // is the caller's own. The record is never ready to restart, because no session wrote a
        // handover. The problem line is added to the list the integrity object already creates.
        return new WorkspaceDocument
        {
            SchemaVersion = 1,
            Id = request.Id,
            Name = "Crash of " + (string.IsNullOrWhiteSpace(directorName) ? "the Director" : directorName)
                + " on " + (string.IsNullOrWhiteSpace(machine) ? journal.MachineName : machine),
            Description = $"Built from the crash journal of Director {journal.DirectorId} (process {journal.Pid}, started {journal.StartedAtUtc.UtcDateTime:yyyy-MM-dd HH:mm:ss}Z), found by the next Director on that machine.",
            Origin = "captured",
            Machine = string.IsNullOrWhiteSpace(machine) ? journal.MachineName : machine.Trim(),
            DirectorId = request.DirectorId,
            DirectorName = directorName,
            DirectorVersionBefore = null,
            DirectorVersionAfter = directorVersion,
            StartedAtUtc = diedBy,
            CompletedAtUtc = diedBy,
            Reason = Reason,
            ShutdownKind = WorkspaceShutdownKinds.Crash,
            DirectorOutcome = "restarted",
            Integrity = new WorkspaceIntegrity
            {
                CheckedAtUtc = diedBy,
                ReadyToRestart = false,
                NotReadyReason = Reason,
                Problems = { "No session was asked for a handover: " + Reason },
            },
            Sessions = sessions,
        };
    }
}

/// <summary>
/// One restore order (ADR-0015 SS11.1) AND the recovery questions their answers come from.
/// <para>
/// The same request asks (no <see cref="Sessions"/>, or empty) and decides: with nothing to
/// decide on it returns the not-yet-decided sessions and their window, and on a workspace with
/// nothing left to decide it authorises nothing - the caller simply asks whether it may
/// proceed. The returned sessions and their <i>seed files on disk</i> - never the seed text
/// itself, which Gateway holds only long enough to write - are the growing list of what the
/// done leader has restarted.
/// </para>
/// <para>
/// ADR-0026 SS1.3: a restore that would touch more than one session is refused without ever
/// <b>asking</b> the human. One restoration is named per request; to restore a second one, send
/// it again.
/// </para>
/// </summary>
public sealed class WorkspaceRestoreRequest
{
    public string DirectorId { get; set; }

    /// <summary>
    /// The sessions to restore, by <em>target</em> id (ADR-0026 SS1.2) - which equals the
    /// saved id except on a workspace restored once already. Named explicitly, not taken
    /// from whoever has not been decided: one answer may be applied at a time, and only to
    /// the session it was asked about (SS3.4). null or empty means ask, do not decide.
    /// </summary>
    public List<string> Sessions { get; set; }

    /// <summary>
    /// Once only, the human's reply to the session-continuity question (ADR-0026 SS3.2) -
    /// session id to "fresh" or "reconstituted"; a seed file is then required as well.
    /// </summary>
    public Dictionary<string, string> Seeds { get; set; }

    /// <summary>Once only, the sessions to restore outside their leader's supervision despite the resume declaration (ADR-0026 SS3.3).</summary>
    public List<string> ForceSessions { get; set; }
}

/// <summary>
/// A restore order as recorded for one workspace: the sessions it names, their seeds and the
/// sessions forced outside their leader's supervision (see <see cref="WorkspaceRestoreRequest"/>).
/// </summary>
public sealed class WorkspaceRestoreOrder
{
    public string WorkspaceId { get; set; } = "";

    public List<string> Sessions { get; set; }

    public Dictionary<string, string> Seeds { get; set; }

    public List<string> ForceSessions { get; set; }

    /// <summary>The session that acted as the Director for this order (ADR-0026 SS4.5) - null when the lease holder was not a session, or on a diagnostic call that bound none.</summary>
    public string RequestedBySessionId { get; set; }
}

/// <summary>
/// The one answer to a resume inheritance (ADR-0026 SS3.5) - begun on the two ordering
/// endpoints, parked as the restore result's <c>resume</c> field and continued by
/// <c>POST /workspaces/restore-transactions/current/resume/complete</c>. The open second
/// transaction <c>restore.resume.seedTransaction</c> names is Director's own id and
/// has no meaning outside it (SS9).
/// </summary>
public sealed class WorkspaceRestoreMark
{
    public string DirectorId { get; set; } = "";

    /// <summary>Which marker family this is: "resume", "import" or "start". Gateway marks exactly these.</summary>
    public string Kind { get; set; } = "";

    public string SessionId { get; set; }

    public string Token { get; set; }

    /// <summary>The target session - present on resume and import markers, absent on a start marker.</summary>
    public string RestoredSessionId { get; set; }

    public string ReopenedSessionId { get; set; }

    public string SeedFile { get; set; }

    public string Failure { get; set; }

    public bool NothingStarted { get; set; }

    /// <summary>The session that acted as the Director for this mark (ADR-0026 SS4.5) - null when the lease holder was not a session, or when the mark bound none.</summary>
    public string RequestedBySessionId { get; set; }
}

/// <summary>
/// One Dev-report pass (ADR-0026 SS4.2) - moves the Role=dev grant of a replacement declared
/// through an import's <c>successors</c> list, and nothing else. Director's identity - a
/// conversation now holding the grant - rides the verified bearer of every ORDINARY call and
/// has no more standing here than it has anywhere else.
/// </summary>
public sealed class WorkspaceDevReportPassRequest
{
    /// <summary>Claude Director's own session id - sent beside the required token only for the audit row's sake.</summary>
    public string DirectorId { get; set; } = "";

    /// <summary>A session holding a FINISHED Dev-report binding, by its id in this workspace - the pass goes to the single direct successor who declares this one as its predecessor.</summary>
    public string SessionId { get; set; } = "";
}

/// <summary>
/// The answer to a pass (SS4.5) - the binding's outcome rides the body exactly as it did on
/// the register call; a successor that already carries the key at 1.00 means there is nothing
/// to move and the predecessor keeps it.
/// </summary>
public sealed class WorkspaceDevReportPassResult
{
    public string FromSessionId { get; set; } = "";

    public string ToSessionId { get; set; } = "";

    public int Passed { get; set; }

    public List<string> KeptBecauseTheNewSessionAlreadyHasTheKey { get; set; } = new();
}

/// <summary>
/// One controlled-start claim (ADR-0015 SS5.2c): the workspace to start and the marker's own token.
/// No Restore-Token header in the URL's place - the token rides the body so it never lands in a
/// request log.
/// </summary>
public sealed class WorkspaceRestoreClaim
{
    public string WorkspaceId { get; set; } = "";

    public string SessionId { get; set; } = "";

    public string Token { get; set; } = "";
}

/// <summary>
/// Names one session inside a workspace - the body of
/// <c>POST /workspaces/document/transaction/abort</c> (Director SS13.6.13, ADR-0026 G1): Director sends
/// the <b>PREPARED</b> session whose event sits in the transaction being aborted. The envelope's
/// top-level <c>session_id</c> is the Director's own identity - a different session in the very case
/// this route exists for - so the subject travels here, where no caller identity is involved.
/// </summary>
public sealed class WorkspaceSessionRef
{
    public string WorkspaceId { get; set; } = "";

    public string SessionId { get; set; } = "";
}
