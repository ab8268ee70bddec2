using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One agent kind's self-report, as the gateway stores it (and as the UI reads it back).
/// </summary>
public sealed class SkillPlacementReportDto
{
    /// <summary>"Claude" or "Codex".</summary>
    public string AgentKind { get; set; } = "";
    /// <summary>
    /// Starts empty, so a newly built report has no problems rather than a null list.
    /// </summary>
    public List<SkillPlacementProblemDto> Problems { get; set; } = [];
    public int Held { get; set; }
    public int Reachable { get; set; }
    public bool StoreMissing { get; set; }

    /// <summary>UTC, stamped by the gateway when it accepted the push.</summary>
    public System.DateTime ObservedAtUtc { get; set; }
}

/// <summary>Acknowledgement of a placement push.</summary>
public sealed class SkillPlacementPushResponse
{
    /// <summary>
    /// The count of reports the gateway kept from the push.
    /// </summary>
    public int Stored { get; set; }
    public System.DateTime ReceivedAtUtc { get; set; }
}

/// <summary>
/// What each host reports: is that skill out there, and is it the same one everywhere?
/// </summary>
public sealed class SkillPlacementListResponse
{
    /// <summary>
    /// AnyBroken travels with the rows, so the header can read it without scanning Rows itself.
    /// </summary>
    public List<SkillPlacementRowDto> Rows { get; set; } = [];

    /// <summary>Whether any row is not clean, the header's at-a-glance tell.</summary>
    public bool AnyBroken { get; set; }
}

/// <summary>One problem in a placement report.</summary>
public sealed class SkillPlacementProblemDto { }

/// <summary>One skill's placement row.</summary>
public sealed class SkillPlacementRowDto { }
