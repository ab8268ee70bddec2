using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts.ApiMode;

/// <summary>
/// How a <c>messageText</c> event's piece is read: a slice of the reply a body is
/// settling, or a slice of the agent's own reasoning, shown apart.
/// </summary>
[JsonConverter(typeof(SessionEventWordConverter<MessageTextChannel>))]
public enum MessageTextChannel
{
    /// <summary>A slice of the reply a body is settling.</summary>
    [JsonStringEnumMemberName("reply")] Reply,

    /// <summary>A slice of the agent's own reasoning, shown apart from the reply.</summary>
    [JsonStringEnumMemberName("thought")] Thought,
}

/// <summary>
/// How a <c>messageText</c> event's piece relates to the bodies sent before it:
/// a slip to add after them in order, or the finished whole of a body sent to stand
/// in their place.
/// </summary>
[JsonConverter(typeof(SessionEventWordConverter<MessageTextKind>))]
public enum MessageTextKind
{
    /// <summary>A slip, added after the bodies sent before it in order.</summary>
    [JsonStringEnumMemberName("delta")] Delta,

    /// <summary>The finished whole of a body, sent to stand in the bodies sent before it.</summary>
    [JsonStringEnumMemberName("final")] Final,
}

/// <summary>
/// How a <c>toolCallUpdated</c> event's tool call is read: an operation reading
/// something with no effect on the worker's world.
/// </summary>
[JsonConverter(typeof(SessionEventWordConverter<ToolCallKind>))]
public enum ToolCallKind
{
    /// <summary>An operation reading something with no effect on the worker's world.</summary>
    [JsonStringEnumMemberName("read")] Read,

    /// <summary>An operation changing something in the worker's world.</summary>
    [JsonStringEnumMemberName("edit")] Edit,

    /// <summary>An operation running something by the worker's own authority.</summary>
    [JsonStringEnumMemberName("execute")] Execute,

    /// <summary>An operation looking through material rather than reading a particular one.</summary>
    [JsonStringEnumMemberName("search")] Search,

    /// <summary>An operation bringing something in from outside the worker's surroundings.</summary>
    [JsonStringEnumMemberName("fetch")] Fetch,

    /// <summary>An operation none of the other kinds names.</summary>
    [JsonStringEnumMemberName("other")] Other,
}

/// <summary>
/// How a <c>toolCallUpdated</c> event's call turned out: the kind speaks
/// throughout, and a result, once named, stands in the card.
/// </summary>
[JsonConverter(typeof(SessionEventWordConverter<ToolCallOutcome>))]
public enum ToolCallOutcome
{
    /// <summary>The call completed and reported a result.</summary>
    [JsonStringEnumMemberName("succeeded")] Succeeded,

    /// <summary>The call failed.</summary>
    [JsonStringEnumMemberName("failed")] Failed,

    /// <summary>The call was cancelled before it could report a result.</summary>
    [JsonStringEnumMemberName("cancelled")] Cancelled,
}

/// <summary>How a <c>turnEnded</c> event ended.</summary>
[JsonConverter(typeof(SessionEventWordConverter<TurnOutcome>))]
public enum TurnOutcome
{
    /// <summary>The turn ran to its end and reported nothing amiss.</summary>
    [JsonStringEnumMemberName("done")] Done,

    /// <summary>The turn was cancelled by request.</summary>
    [JsonStringEnumMemberName("cancelled")] Cancelled,

    /// <summary>The turn failed and reported what it could.</summary>
    [JsonStringEnumMemberName("failed")] Failed,
}

/// <summary>
/// How a permission request's choice is read: a decision about the one call it asks about (<see cref="AllowOnce"/>,
/// <see cref="RejectOnce"/>) or about the whole rest of the conversation (<see cref="AllowAlways"/>, <see cref="RejectAlways"/>).
/// </summary>
[JsonConverter(typeof(SessionEventWordConverter<PermissionOptionKind>))]
public enum PermissionOptionKind
{
    /// <summary>Allows just this one call; the agent may ask again.</summary>
    [JsonStringEnumMemberName("allowOnce")] AllowOnce,

    /// <summary>Allows this call and every call of the same kind for the rest of the conversation, without asking again.</summary>
    [JsonStringEnumMemberName("allowAlways")] AllowAlways,

    /// <summary>Refuses this call; the agent may ask again.</summary>
    [JsonStringEnumMemberName("rejectOnce")] RejectOnce,

    /// <summary>Refuses this call and every call of the same kind for the rest of the conversation, without asking again.</summary>
    [JsonStringEnumMemberName("rejectAlways")] RejectAlways,
}

/// <summary>How a <c>promptReceived</c> event's prompt stands with the turn it concerns.</summary>
[JsonConverter(typeof(SessionEventWordConverter<PromptDisposition>))]
public enum PromptDisposition
{
    /// <summary>The agent took the prompt and a turn began over it — the turn's own events follow.</summary>
    [JsonStringEnumMemberName("started")] Started,

    /// <summary>The agent took the prompt without beginning a turn: it is queued on the agent's own surface.</summary>
    [JsonStringEnumMemberName("queuedByAgent")] QueuedByAgent,

    /// <summary>The agent reported it had dealt with the prompt without running a turn over it.</summary>
    [JsonStringEnumMemberName("handled")] Handled,
}

/// <summary>The agent's reason for taking a prompt without beginning a turn over it.</summary>
[JsonConverter(typeof(SessionEventWordConverter<PromptQueuedReason>))]
public enum PromptQueuedReason
{
    /// <summary>The user currently holds the wheel — their own viewer is handling input, and the agent deferred.</summary>
    [JsonStringEnumMemberName("userHasTheWheel")] UserHasTheWheel,

    /// <summary>A turn is already running; the prompt queues for after it.</summary>
    [JsonStringEnumMemberName("turnRunning")] TurnRunning,

    /// <summary>The agent reported it was still starting its own session; the prompt resumes once it is up.</summary>
    [JsonStringEnumMemberName("agentStarting")] AgentStarting,
}
