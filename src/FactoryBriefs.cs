namespace CcDirector.Gateway.Contracts;

/// <summary>One version of a station's brief.</summary>
public sealed class FactoryBriefDto
{
    /// <summary>The factory's id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The station.</summary>
    public string Station { get; set; } = "";

    /// <summary>The version number.</summary>
    public int Version { get; set; }

    /// <summary>The brief's text.</summary>
    public string Text { get; set; } = "";

    /// <summary>The version's state.</summary>
    public string State { get; set; } = "";

    /// <summary>How the version was authored.</summary>
    public string AuthorKind { get; set; } = "";

    /// <summary>Who wrote the version.</summary>
    public string? AuthorId { get; set; }

    /// <summary>When the version was written.</summary>
    public DateTime WrittenAtUtc { get; set; }

    /// <summary>When it was published; null when it never was.</summary>
    public DateTime? PublishedAtUtc { get; set; }

    /// <summary>Who published it.</summary>
    public string? PublishedBy { get; set; }

    /// <summary>The newest version number.</summary>
    public int NewestVersion { get; set; }

    /// <summary>The published version number, if any.</summary>
    public int? PublishedVersion { get; set; }

    /// <summary>The definition the brief belongs to, if any.</summary>
    public string? Definition { get; set; }

    /// <summary>What publishing this version would change.</summary>
    public FactoryDefinitionChangesDto? Changes { get; set; }

    /// <summary>What was applied on read.</summary>
    public List<string>? Applied { get; set; }

    /// <summary>The kind of versioned item.</summary>
    public string VersionKind { get; set; } = "brief";

    /// <summary>The review findings.</summary>
    public List<FactoryDefinitionFindingDto> Findings { get; set; } = [];
}

/// <summary>One entry of a brief's version history.</summary>
public sealed class FactoryBriefVersionSummaryDto
{
    /// <summary>The version number.</summary>
    public int Version { get; set; }

    /// <summary>Who wrote the version.</summary>
    public string? AuthorId { get; set; }

    /// <summary>When the version was written.</summary>
    public DateTime WrittenAtUtc { get; set; }

    /// <summary>When it was published; null when it never was.</summary>
    public DateTime? PublishedAtUtc { get; set; }

    /// <summary>Who published it.</summary>
    public string? PublishedBy { get; set; }

    /// <summary>The size of the text in bytes.</summary>
    public int TextBytes { get; set; }

    /// <summary>The version's state.</summary>
    public string State { get; set; } = "";

    /// <summary>How the version was authored.</summary>
    public string AuthorKind { get; set; } = "";
}

/// <summary>A page of a brief's version history.</summary>
public sealed class FactoryBriefHistoryResponse
{
    /// <summary>The factory's id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The station.</summary>
    public string Station { get; set; } = "";

    /// <summary>The newest version number.</summary>
    public int NewestVersion { get; set; }

    /// <summary>The published version number, if any.</summary>
    public int? PublishedVersion { get; set; }

    /// <summary>The versions, newest first.</summary>
    public List<FactoryBriefVersionSummaryDto> Versions { get; set; } = [];

    /// <summary>The total number of versions.</summary>
    public int Total { get; set; }

    /// <summary>The position to ask for the next page with, if any.</summary>
    public int? NextBefore { get; set; }

    /// <summary>The definition the brief belongs to, if any.</summary>
    public string? Definition { get; set; }

    /// <summary>The live version number, if any.</summary>
    public int? LiveVersion { get; set; }

    /// <summary>The kind of versioned item.</summary>
    public string VersionKind { get; set; } = "brief";
}

/// <summary>Write a new draft version of a brief.</summary>
public sealed class SaveFactoryBriefDraftRequest
{
    /// <summary>The version the client expects to replace.</summary>
    public int ExpectedVersion { get; set; }

    /// <summary>The brief's text.</summary>
    public string Text { get; set; } = "";
}

/// <summary>Publish a chosen version of a brief.</summary>
public sealed class PublishFactoryBriefRequest
{
    /// <summary>The version to publish.</summary>
    public int Version { get; set; }

    /// <summary>The published version this one replaces, if any.</summary>
    public int? Replaces { get; set; }
}

/// <summary>Bring a saved brief version back as a new version.</summary>
public sealed class BringBackFactoryBriefRequest
{
    /// <summary>The saved version to bring back.</summary>
    public int Version { get; set; }

    /// <summary>The version the client expects to replace.</summary>
    public int ExpectedVersion { get; set; }

    /// <summary>The published version this one replaces, if any.</summary>
    public int? Replaces { get; set; }
}
