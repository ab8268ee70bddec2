namespace CcDirector.Gateway.Contracts.ApiMode;

using System.Text.Json.Serialization;

/// <summary>
/// A tool call reported finished, carrying its outcome, combined captured output,
/// and duration: the terminal event of a tool call that emitted a
/// <c>ToolCallStarted</c>. If the underlying call produced no begin, only this
/// event appears for it.
/// </summary>
public sealed record ToolCallFinished : SessionTurnEvent
{
	/// <summary>The tool call this result finishes (matches the started event's tool call id).</summary>
	[JsonPropertyName("toolCallId")]
	public required string ToolCallId { get; init; }

	/// <summary>
	/// Serialized as the ToolCallOutcome member name, not its number; renaming a member changes the
	/// wire value consumers match on.
	/// </summary>
	[JsonPropertyName("outcome")]
	public required ToolCallOutcome Outcome { get; init; }

	/// <summary>Combined captured output of the finished tool call.</summary>
	[JsonPropertyName("output")]
	public required string Output { get; init; }

	/// <summary>Elapsed wall-clock time of the tool call in milliseconds, or <c>null</c> when no start preceded it.</summary>
	[JsonPropertyName("durationMilliseconds")]
	public required long? DurationMilliseconds { get; init; }
}

/// <summary>
/// Token usage for one session turn. It rides in the <see cref="TurnEnded"/> of the
/// turn it belongs to, never standalone.
/// </summary>
public sealed record TurnUsage
{
	/// <summary>Input tokens consumed by the turn. Under Anthropic-convention agents, the non-cached portion as surfaced by the underlying usage emission; OpenAI-compatible proxies fold cache amounts into this number.</summary>
	[JsonPropertyName("input")]
	public required long Input { get; init; }

	/// <summary>
	/// Output tokens the turn produced, a count like the others in this record and never null, so a
	/// consumer can add it to the input count without checks.
	/// </summary>
	[JsonPropertyName("output")]
	public required long Output { get; init; }

	/// <summary>
	/// Cache-read tokens; kept apart from Input, so for Anthropic-convention agents the total
	/// prompt size is Input plus CacheRead plus CacheWrite, e.g. 120 + 4000 + 0 = 4120.
	/// </summary>
	[JsonPropertyName("cacheRead")]
	public required long CacheRead { get; init; }

	/// <summary>Cache-write tokens; <c>0</c> where unavailable.</summary>
	[JsonPropertyName("cacheWrite")]
	public required long CacheWrite { get; init; }
}

/// <summary>
/// One session turn ended: the terminal event of a turn, carrying the classified
/// outcome, the agent's own stop reason, and usage.
/// </summary>
public sealed record TurnEnded : SessionTurnEvent
{
	/// <summary>
	/// The classified outcome goes out as a TurnOutcome member name, while AgentStopReason keeps
	/// the raw agent text, so the two can differ in wording.
	/// </summary>
	[JsonPropertyName("outcome")]
	public required TurnOutcome Outcome { get; init; }

	/// <summary>A short cause label for the outcome, or <c>null</c>.</summary>
	[JsonPropertyName("reason")]
	public required string? Reason { get; init; }

	/// <summary>The agent's own stop reason exactly as sent, <c>null</c> when absent.</summary>
	[JsonPropertyName("agentStopReason")]
	public required string? AgentStopReason { get; init; }

	/// <summary>Token usage for the turn, or <c>null</c> when unavailable.</summary>
	[JsonPropertyName("usage")]
	public required TurnUsage? Usage { get; init; }
}

/// <summary>One of the permission options the agent offered the human in a <see cref="PermissionRequested"/>.</summary>
public sealed record PermissionOption
{
	/// <summary>The opaque option id a permission resolution names.</summary>
	[JsonPropertyName("optionId")]
	public required string OptionId { get; init; }

	/// <summary>The option's display label, as the agent sent it.</summary>
	[JsonPropertyName("name")]
	public required string Name { get; init; }

	/// <summary>
	/// Kind travels as the PermissionOptionKind member name; the OptionId, not the kind, is what a
	/// resolution must echo back.
	/// </summary>
	[JsonPropertyName("kind")]
	public required PermissionOptionKind Kind { get; init; }
}

/// <summary>
/// A permission prompt awaiting an explicit human choice:
/// <c>requestId/toolCallId/title/options</c> exactly what the agent sent.
/// </summary>
public sealed record PermissionRequested : SessionTurnEvent
{
	/// <summary>The opaque, nonempty id a permission resolution names.</summary>
	[JsonPropertyName("requestId")]
	public required string RequestId { get; init; }

	/// <summary>The agent's own tool id, copied verbatim from the agent's message, when it sent one; <c>null</c> when it did not.</summary>
	[JsonPropertyName("toolCallId")]
	public string? ToolCallId { get; init; }

	/// <summary>The permission prompt's title, as the agent sent it.</summary>
	[JsonPropertyName("title")]
	public required string Title { get; init; }

	/// <summary>
	/// Options keep the order the agent sent; a resolution must name one of their OptionId values,
	/// so the list is passed through unchanged.
	/// </summary>
	[JsonPropertyName("options")]
	public required IReadOnlyList<PermissionOption> Options { get; init; }
}

/// <summary>
/// An interaction question posed to the human, answered with an interaction
/// resolution.
/// </summary>
public sealed record InteractionRequested : SessionEvent
{
	/// <summary>The question id the answering resolution names.</summary>
	[JsonPropertyName("requestId")]
	public required string RequestId { get; init; }

	/// <summary>The agent's own interaction method, copied verbatim.</summary>
	[JsonPropertyName("method")]
	public required string Method { get; init; }

	/// <summary>The question's display string, as the agent sent it.</summary>
	[JsonPropertyName("prompt")]
	public required string Prompt { get; init; }

	/// <summary>
	/// The answer choices as display strings in the agent's order; unlike a permission prompt, they
	/// carry no separate ids.
	/// </summary>
	[JsonPropertyName("options")]
	public required IReadOnlyList<string> Options { get; init; }
}

/// <summary>
/// The ACP connection is up: the agent exposed a session and sent
/// <c>session/new</c>.
/// </summary>
public sealed record ConnectionReady : SessionEvent
{
	/// <summary>The agent's own <c>session/new</c> result sessionId.</summary>
	[JsonPropertyName("agentSessionId")]
	public required string AgentSessionId { get; init; }

	/// <summary>The resolved model's own id on the agent, else the agent's own default model id, else <c>""</c>.</summary>
	[JsonPropertyName("model")]
	public required string Model { get; init; }
}

/// <summary>
/// The ACP connection has closed: the agent process exited or the connection was
/// otherwise severed.
/// </summary>
public sealed record ConnectionEnded : SessionEvent
{
	/// <summary>The agent process's exit code.</summary>
	[JsonPropertyName("exitCode")]
	public required int ExitCode { get; init; }

	/// <summary>
	/// Reason is required and never null, so producers must supply a label even when the exit code
	/// alone explains the close.
	/// </summary>
	[JsonPropertyName("reason")]
	public required string Reason { get; init; }

	/// <summary>The agent process's recent stderr lines, most recent last.</summary>
	[JsonPropertyName("stderrTail")]
	public required IReadOnlyList<string> StderrTail { get; init; }
}

/// <summary>One API-mode session event, read and written as its camelCase event word.</summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "event")]
[JsonDerivedType(typeof(ToolCallFinished), "toolCallFinished")]
[JsonDerivedType(typeof(TurnEnded), "turnEnded")]
[JsonDerivedType(typeof(PermissionRequested), "permissionRequested")]
[JsonDerivedType(typeof(InteractionRequested), "interactionRequested")]
[JsonDerivedType(typeof(ConnectionReady), "connectionReady")]
[JsonDerivedType(typeof(ConnectionEnded), "connectionEnded")]
public abstract record SessionEvent;

/// <summary>A session event that belongs to one turn.</summary>
public abstract record SessionTurnEvent : SessionEvent;
