namespace CcDirector.Gateway.Contracts;

/// <summary>What kind of terminal line a conversation
/// item is — the closed list behind
/// <c>ConversationItem.kind</c>. The seat replays these
/// lines; an item carrying a kind the reader has never heard
/// is held rather than guessed at, so a new kind is added
/// here first. Each names a line that is FINAL once it
/// lands — a live card that updates behind itself
/// (the current turn, an open stream block) rides as an
/// <see cref="ApiModeLiveContract.Items"/> line instead.</summary>
public static class ApiModeLiveItemKinds
{
    /// <summary>A finished message of one channel — the
    /// text the agent settled as part of the conversation
    /// (a whole answer, or a reply block once its run ends).
    /// Riding-along text that never lands does NOT become
    /// one of these.</summary>
    public const string ReplyText = "replyText";

    /// <summary>A tool call the agent settled: one tagged
    /// box at the moment of the settle. A resend of the same
    /// tool-call id replaces its earlier box at its place by
    /// the call, not by name — two open calls each keep
    /// theirs.</summary>
    public const string ToolCard = "toolCard";

    /// <summary>A turn ended: the agent gave control
    /// back, and how the turn ended rides along.</summary>
    public const string TurnEnded = "turnEnded";

    /// <summary>The delivery outcome of one submission the
    /// user entered into the conversation. Carries the
    /// 16-hex submission id, the state, and the text the
    /// user entered, so the seat meets it by joining.</summary>
    public const string Receipt = "receipt";

    /// <summary>A conversation marker the seat presents no
    /// differently from other conversation lines — today,
    /// <c>worker viewer: open</c>. Unlike the live surface's
    /// connection notice (<see cref="Notice"/>), this is part
    /// of the conversation's whole.</summary>
    public const string Connection = "connection";

    /// <summary>A tool call the agent is asking for approval to run: the block awaiting the user's
    /// decision, with what they may answer — to allow or refuse the call once or always, or to write
    /// something in place of an answer. Live-only (it is in the current turn); once the user answers,
    /// the block's card leaves the conversation and a line naming the decision lands in its place,
    /// and if the wait ends unanswered the card is retracted the same way — neither leaves a call
    /// "pending" once it has ended. Answerable only where the live surface is joined; a card read
    /// without the live join shows what the agent is asking for but offers no way to write back. The
    /// Worker stamps it with the block and call it concerns; the seat answers it back on the live
    /// surface with its choice.</summary>
    public const string Permission = "permission";

    /// <summary>A note to the reader about the
    /// conversation itself rather than part of it — the seat shows it near the top and never
    /// keeps it as a line of the conversation.</summary>
    public const string Notice = "notice";
}

/// <summary>The two ladder entries the live surface's items
/// ride in — <see cref="ApiModeLiveContract.Items"/>. The
/// same two entries as the conversation's own
/// <see cref="ApiModeTranscriptKinds"/>, held apart because
/// a live item sets a standing line where a conversation
/// line replaces in place — the two names keep
/// the demux switches honest.</summary>
public static class ApiModeLiveItemModes
{
    /// <summary>Set the standing line where it lands: the
    /// same-kind predecessor is dropped and the item takes
    /// its place at the end. <c>replyText</c> riding-along
    /// text, the housekeeping echo <c>viewer: connected</c>,
    /// the current turn's own state.</summary>
    public const string Append = "append";

    /// <summary>Correct the standing line WITHOUT moving it:
    /// replace the earlier card or block whose id is the same
    /// in place. An edit the earlier line can no longer take
    /// falls back to placing the line, so a card's last
    /// answer is never lost.</summary>
    public const string Replace = "replace";
}

/// <summary>Reasons a live surface is RESET rather than
/// resumed — what the seat shows in the live surface's
/// header, and what it names in asking the conversation for
/// anything it may have missed, because a live event joined
/// on its own says nothing about a gap.</summary>
public static class ApiModeLiveResetCodes
{
    /// <summary>An event the seat asked for again is no
    /// longer held.</summary>
    public const string MissedEvents = "missed_events";

    /// <summary>The join named the session generation the
    /// seat last read from, and this one is different:
    /// the fifo-restart boundary.</summary>
    public const string NewGeneration = "new_generation";

    /// <summary>What the turn receipt declared arrived as
    /// live events never came — the turn moved past what
    /// could be held.</summary>
    public const string FellBehind = "fell_behind";
}
