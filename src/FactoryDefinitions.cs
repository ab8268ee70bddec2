using System.Text.Json;

namespace CcDirector.Gateway.Contracts;

/// <summary>One entry of a definition's version history.</summary>
public sealed class FactoryDefinitionVersionSummaryDto
{
    /// <summary>The version number.</summary>
    public int Version { get; set; }

    /// <summary>Who wrote the version.</summary>
    public string? AuthorId { get; set; }

    /// <summary>The save's note.</summary>
    public string? ChangeNote { get; set; }

    /// <summary>The version this one was restored from, if any.</summary>
    public int? RestoredFrom { get; set; }

    /// <summary>When the version was written.</summary>
    public DateTime WrittenAtUtc { get; set; }

    /// <summary>When it was published; null when it never was.</summary>
    public DateTime? PublishedAtUtc { get; set; }

    /// <summary>Who published it.</summary>
    public string? PublishedBy { get; set; }

    /// <summary>The kind of publisher.</summary>
    public string? PublishedByKind { get; set; }

    /// <summary>The publisher's name.</summary>
    public string? PublishedByName { get; set; }

    /// <summary>The publisher as free text.</summary>
    public string? PublishedByText { get; set; }

    /// <summary>The owner's approval, when present.</summary>
    public string? OwnerApproval { get; set; }

    /// <summary>The size of the version's files in bytes.</summary>
    public int ContentBytes { get; set; }

    /// <summary>
    /// The version's state.
    /// </summary>
    public string State { get; set; } = "";

    /// <summary>How the version was authored.</summary>
    public string AuthorKind { get; set; } = "";

    /// <summary>The number of files in the version.</summary>
    public int FileCount { get; set; }
}

/// <summary>A page of a definition's version history.</summary>
public sealed class FactoryDefinitionHistoryResponse
{
    /// <summary>
    /// The factory's id.
    /// </summary>
    public string Factory { get; set; } = "";

    /// <summary>The newest version number.</summary>
    public int NewestVersion { get; set; }

    /// <summary>The published version number, if any.</summary>
    public int? PublishedVersion { get; set; }

    /// <summary>The versions, newest first.</summary>
    public List<FactoryDefinitionVersionSummaryDto> Versions { get; set; } = [];

    /// <summary>
    /// The total number of versions.
    /// </summary>
    public int Total { get; set; }

    /// <summary>
    /// The position to ask for the next page with, or null at the
    /// oldest version.
    /// </summary>
    public int? NextBefore { get; set; }
}

/// <summary>One version of a factory definition.</summary>
public sealed class FactoryDefinitionDto
{
    /// <summary>The factory's id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The version number.</summary>
    public int Version { get; set; }

    /// <summary>Who wrote the version.</summary>
    public string? AuthorId { get; set; }

    /// <summary>The save's note.</summary>
    public string? ChangeNote { get; set; }

    /// <summary>The version this one was restored from, if any.</summary>
    public int? RestoredFrom { get; set; }

    /// <summary>When the version was written.</summary>
    public DateTime WrittenAtUtc { get; set; }

    /// <summary>When it was published; null when it never was.</summary>
    public DateTime? PublishedAtUtc { get; set; }

    /// <summary>Who published it.</summary>
    public string? PublishedBy { get; set; }

    /// <summary>The kind of publisher.</summary>
    public string? PublishedByKind { get; set; }

    /// <summary>The publisher's name.</summary>
    public string? PublishedByName { get; set; }

    /// <summary>The publisher as free text.</summary>
    public string? PublishedByText { get; set; }

    /// <summary>The owner's approval, when present.</summary>
    public string? OwnerApproval { get; set; }

    /// <summary>
    /// The version's state.
    /// </summary>
    public string State { get; set; } = "";

    /// <summary>How the version was authored.</summary>
    public string AuthorKind { get; set; } = "";

    /// <summary>The size of the version's files in bytes.</summary>
    public int ContentBytes { get; set; }

    /// <summary>The number of files in the version.</summary>
    public int FileCount { get; set; }

    /// <summary>
    /// The newest version number.
    /// </summary>
    public int NewestVersion { get; set; }

    /// <summary>The published version number, if any.</summary>
    public int? PublishedVersion { get; set; }

    /// <summary>The version's files, by path.</summary>
    public Dictionary<string, string>? Files { get; set; }

    /// <summary>
    /// Whether a create made a new draft; null on other reads.
    /// </summary>
    public bool? Created { get; set; }

    /// <summary>
    /// What publishing this version would change.
    /// </summary>
    public FactoryDefinitionChangesDto? Changes { get; set; }

    /// <summary>
    /// What was applied to the definition on read.
    /// </summary>
    public List<string>? Applied { get; set; }

    /// <summary>The review findings.</summary>
    public List<FactoryDefinitionFindingDto> Findings { get; set; } = [];
}

/// <summary>The changes between two versions of a definition.</summary>
public sealed class FactoryDefinitionDiffResponse
{
    /// <summary>The factory's id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The version compared from, if any.</summary>
    public int? From { get; set; }

    /// <summary>The version compared to.</summary>
    public int To { get; set; }

    /// <summary>The published version number, if any.</summary>
    public int? PublishedVersion { get; set; }

    /// <summary>The changes.</summary>
    public FactoryDefinitionChangesDto Changes { get; set; } = new();

    /// <summary>The plan for the change, if any.</summary>
    public FactoryDefinitionPlanDto? Plan { get; set; }
}

/// <summary>Write a new draft version.</summary>
public sealed class SaveFactoryDefinitionDraftRequest
{
    /// <summary>The version the client expects to replace.</summary>
    public int ExpectedVersion { get; set; }

    /// <summary>The save's note.</summary>
    public string? Note { get; set; }

    /// <summary>The files by path.</summary>
    public Dictionary<string, string>? Content { get; set; }
}

/// <summary>Publish a chosen version as the factory's live definition.</summary>
public sealed class PublishFactoryDefinitionRequest
{
    /// <summary>The version to publish.</summary>
    public int Version { get; set; }

    /// <summary>The published version this one replaces, if any.</summary>
    public int? Replaces { get; set; }

    /// <summary>The owner's approval.</summary>
    public string? OwnerApproved { get; set; }
}

/// <summary>Bring a saved definition version back as a new version.</summary>
public sealed class RestoreFactoryDefinitionRequest
{
    /// <summary>The saved version to bring back.</summary>
    public int Version { get; set; }

    /// <summary>The version the client expects to replace.</summary>
    public int ExpectedVersion { get; set; }

    /// <summary>The published version this one replaces, if any.</summary>
    public int? Replaces { get; set; }

    /// <summary>The owner's approval.</summary>
    public string? OwnerApproved { get; set; }
}

/// <summary>The plain file set of a factory's definition.</summary>
public sealed class FactoryDefinitionExportDto
{
    /// <summary>The factory's id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>
    /// The version the set was read from; absent when none was
    /// readable.
    /// </summary>
    public int? Version { get; set; }

    /// <summary>
    /// The version's state; absent with <see cref="Version"/>.
    /// </summary>
    public string? State { get; set; }

    /// <summary>What the set came from.</summary>
    public string Source { get; set; } = "";

    /// <summary>The files by path.</summary>
    public Dictionary<string, string> Files { get; set; }
        = new Dictionary<string, string>(StringComparer.Ordinal);

    /// <summary>Notes about what the export did to the files.</summary>
    public List<FactoryDefinitionExportReportDto> Reported { get; set; } = [];

    /// <summary>A short summary.</summary>
    public string Summary { get; set; } = "";
}

/// <summary>One note about what the export did to a file.</summary>
public sealed class FactoryDefinitionExportReportDto
{
    /// <summary>The file path.</summary>
    public string File { get; set; } = "";

    /// <summary>The note.</summary>
    public string Message { get; set; } = "";
}

/// <summary>Open a pasted file set as a new draft.</summary>
public sealed class ImportFactoryDefinitionRequest
{
    /// <summary>The import's note.</summary>
    public string? Note { get; set; }

    /// <summary>The pasted files by path.</summary>
    public Dictionary<string, string>? Content { get; set; }
}

/// <summary>One review finding on a factory definition.</summary>
public sealed class FactoryDefinitionFindingDto { }

/// <summary>The dependency plan for a definition change.</summary>
public sealed class FactoryDefinitionPlanDto { }
