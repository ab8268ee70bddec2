using System.Collections.Generic;
using System.Linq;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One "how to obtain agent output" choice the holder offers over the control fleet
/// (C-1ody-005.5 / OQ1 over control, lifecycle-controlled-durable-fleet.md). Serializer-
/// neutral, in the <see cref="FsListRequest"/> sibling shape. <see cref="Mode"/> is a
/// <see cref="ConnectionModes"/> token — the lowercase JSON the client switches on;
/// <see cref="Label"/> and <see cref="Description"/> are the SAME phrasings the launch
/// form's options show (one source: ConnectionModes.LabelOf /
/// CardAffordance.CommandCenterConnectionDescription), so the modal and the form can
/// never drift.
///
/// Modes are NOT a closed gateway enum (L-1ody close-term): an older gateway may offer a
/// subset of the build's modes, so the controlling client renders whatever modes arrive.
/// </summary>
public sealed class ConnectionChoiceDto
{
    /// <summary>The selected connection mode token (terminal | structured | directPipe).</summary>
    public string Mode { get; set; } = "";

    /// <summary>Human label, verbatim to the launch form (ConnectionModes.LabelOf).</summary>
    public string Label { get; set; } = "";

    /// <summary>Helper text, verbatim to the launch form (CardAffordance.CommandCenterConnectionDescription).</summary>
    public string? Description { get; set; }

    /// <summary>True for the mode a fresh launch uses absent a per-session override.</summary>
    public bool IsDefault { get; set; }

    /// <summary>
    /// Fold connection mode tokens into ordered choices: holder order preserved, labels +
    /// descriptions + IsDefault from the single fold. Descriptions interpolate the AGENT's
    /// name — <paramref name="agentName"/> is recorded on the card (never a build fact,
    /// L-1ody close-term #8); a blank agent falls back to CardAffordance's "Your agent".
    /// Terminal (the older-gateway default) is the default mode here.
    /// </summary>
    public static List<ConnectionChoiceDto> For(IEnumerable<string> modes, string? agentName) =>
        For(modes, agentName, ConnectionModes.Terminal);

    /// <summary>
    /// The explicit-default overload: <paramref name="defaultMode"/> names which choice the
    /// holder's Auto default maps to, so IsDefault marks it whatever that is.
    /// </summary>
    public static List<ConnectionChoiceDto> For(
        IEnumerable<string> modes, string? agentName, string defaultMode) =>
        modes.Select(m => new ConnectionChoiceDto
        {
            Mode = m,
            Label = ConnectionModes.LabelOf(m),
            Description = ConnectionModes.DescriptionOf(m, agentName),
            IsDefault = m == defaultMode,
        }).ToList();
}

/// <summary>
/// The connection mode tokens (the lowercase JSON the client switches on) and the words the
/// launch form and <see cref="ConnectionChoiceDto"/> show for each. Not a closed set: a token
/// outside these three keeps its own text as its label and has no description.
/// </summary>
public static class ConnectionModes
{
    public const string Terminal = "terminal";
    public const string Structured = "structured";
    public const string DirectPipe = "directPipe";

    /// <summary>The short human label of <paramref name="mode"/>; an unknown token comes back as it came.</summary>
    public static string LabelOf(string mode) => mode switch
    {
        Terminal => "Terminal",
        Structured => "Structured",
        DirectPipe => "Direct pipe",
        _ => mode,
    };

    /// <summary>
    /// The helper text of <paramref name="mode"/>, naming the agent (a blank agent is "Your
    /// agent"); null for an unknown token.
    /// </summary>
    public static string? DescriptionOf(string mode, string? agentName)
    {
        var agent = string.IsNullOrWhiteSpace(agentName) ? "Your agent" : agentName.Trim();
        return mode switch
        {
            Terminal => $"{agent} runs in a terminal window, and its output is read from the screen.",
            Structured => $"{agent} runs without a window, and its output arrives as structured events.",
            DirectPipe => $"{agent} is driven through a direct pipe, and its output is read from that pipe.",
            _ => null,
        };
    }
}
