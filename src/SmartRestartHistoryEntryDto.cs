using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One past restart. Every value a person reads is pre-rendered text, so a client draws it without
/// any formatting of its own.
/// </summary>
public sealed class SmartRestartHistoryEntryDto
{
    public string WorkspaceId { get; set; } = "";
    /// <summary>
    /// Kept as a DateTime for ordering and comparison; WhenLabel carries the display form.
    /// </summary>
    public DateTime AtUtc { get; set; }

    /// <summary>
    /// Already rendered local time, never a <see cref="System.DateTime"/> with its Kind left at
    /// Local. Carrying it as text leaves nothing for either half of the round trip to mis-assume.
    /// </summary>
    public string WhenLabel { get; set; } = "";

    public string KindLabel { get; set; } = "";
    public string? ReasonLabel { get; set; }
    public string OutcomeLabel { get; set; } = "";
    public string? SessionsLabel { get; set; }

    /// <summary>
    /// Already rendered, the same reason WhenLabel rides beside AtUtc rather than leaving
    /// rendering to the reader.
    /// </summary>
    public string? NotOfferedAtStartUpLabel { get; set; }

    public List<SmartRestartHistorySessionDto> Sessions { get; set; } = new();
}

/// <summary>One session of a past restart.</summary>
public sealed class SmartRestartHistorySessionDto { }
