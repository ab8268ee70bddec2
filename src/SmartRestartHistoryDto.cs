using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

public sealed class SmartRestartHistoryDto
{
    /// <summary>
    /// Told apart from "no restart has been performed" on purpose: an operator pressing the
    /// button while the option is off is being told why nothing happened, and one pressing it
    /// with the option on is watching an empty history for a restart that did run.
    /// </summary>
    public bool Refused { get; set; }

    /// <summary>Present only when <see cref="Refused"/>.</summary>
    public string Message { get; set; } = "";

    /// <summary>
    /// Empty with Refused false means no restart has run. With Refused true, an empty list says
    /// nothing about history.
    /// </summary>
    public List<SmartRestartHistoryEntryDto> Entries { get; set; } = new();
}
