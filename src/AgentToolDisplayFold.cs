using System;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The ONE fold of the card's agent tool (<c>SessionCard.Agent</c>'s 1a discriminator —
/// prewarm-result-event.md) to the bystander-words display name, shared by the cockpit's
/// card badge <c>data-brief</c> and the "I need to know more" brief title so the two
/// panels phrase the agent identically. The TRUTH is the timeline — never restored as
/// card state; the badge and the title only DISPLAY it.
/// </summary>
public static class AgentToolDisplayFold
{
    public static string For(string? agent)
    {
        // Null and whitespace-only input both trim to empty, so they get the same not-reported
        // wording.
        var a = (agent ?? "").Trim();
        if (a.Length == 0) return "Agent tool not reported";
        if (string.Equals(a, "ClaudeCode", StringComparison.OrdinalIgnoreCase)) return "Claude Code";
        if (string.Equals(a, "Copilot", StringComparison.OrdinalIgnoreCase)) return "GitHub Copilot";
        if (string.Equals(a, "RawCli", StringComparison.OrdinalIgnoreCase)) return "Custom CLI";
        // Matches above ignore case, so "copilot" still yields GitHub Copilot. An unknown tool
        // passes through trimmed, with its own casing kept.
        return a;
    }
}
