namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One published or draft version of a factory's production plan.
/// </summary>
public sealed class FactoryDefinitionVersionCardDto
{
    /// <summary>The version number shown as v&lt;n&gt;.</summary>
    public int Version { get; set; }

    /// <summary>Card title, such as Public or Working copy.</summary>
    public string Title { get; set; } = "";
    /// <summary>The per-version line under the title.</summary>
    public string? NoteText { get; set; }

    /// <summary>The one-line who, when and size summary.</summary>
    public string LineText { get; set; } = "";
    /// <summary>The state word shown in the card corner.</summary>
    public string StateWord { get; set; } = "";
    /// <summary>The tone of the state word: green, amber or grey.</summary>
    public string StateTone { get; set; } = "grey";
    /// <summary>The View menu label: an open action exists.</summary>
    public string OpenLabel { get; set; } = "";
}

/// <summary>
/// The draft-versus-published comparison shown on the Files tab.
/// </summary>
public sealed class FactoryDefinitionTabChangesDto
{
    /// <summary>The line heading above the rows.</summary>
    public string Heading { get; set; } = "";
    /// <summary>The rows of difference; null when nothing changed or a copy is missing.</summary>
    public FactoryDefinitionChangesDto? Changes { get; set; }
    /// <summary>The real dependency plan; null when the check could not run.</summary>
    public FactoryDefinitionPlanDto? Plan { get; set; }
    /// <summary>The line explaining why nothing can be compared; null when a comparison ran.</summary>
    public string? CannotCompareText { get; set; }
}

/// <summary>
/// The export move of a factory's definition.
/// </summary>
public sealed class FactoryDefinitionExportActionDto
{
    /// <summary>The export menu label.</summary>
    public string Label { get; set; } = "";
    /// <summary>The in-flight label while the download is prepared.</summary>
    public string BusyLabel { get; set; } = "";
    /// <summary>The admin-plus route the download link points at.</summary>
    public string Href { get; set; } = "";
    /// <summary>The one-line note beside the menu, empty when none.</summary>
    public string NoteText { get; set; } = "";
    /// <summary>Files the server left out, each "file - reason"; empty leaves the export row off.</summary>
    public List<string> LeavesOut { get; set; } = new();
}

/// <summary>
/// The upload move of a factory's definition.
/// </summary>
public sealed class FactoryDefinitionImportActionDto
{
    /// <summary>The import menu label.</summary>
    public string Label { get; set; } = "";
    /// <summary>The one-line export-coming note beside the menu.</summary>
    public string NoteText { get; set; } = "";
    /// <summary>The admin-plus route the upload posts to.</summary>
    public string Href { get; set; } = "";
    /// <summary>The in-flight label while the folder is reviewed.</summary>
    public string BusyLabel { get; set; } = "";
}

/// <summary>
/// The whole Files tab of a factory's Definition panel: the published and unpublished versions, the
/// draft-versus-published comparison and the export and import moves.
/// </summary>
public sealed class FactoryDefinitionTabViewDto
{
    /// <summary>The factory the tab is about.</summary>
    public string Factory { get; set; } = "";
    /// <summary>The line heading the Files tab body.</summary>
    public string Heading { get; set; } = "";
    /// <summary>The empty message shown when no version exists; null when the cards are shown.</summary>
    public string? EmptyText { get; set; }
    /// <summary>The Published card; null until the plan was first published.</summary>
    public FactoryDefinitionVersionCardDto? Published { get; set; }
    /// <summary>The Unpublished card; null when the working copy and the publish match.</summary>
    public FactoryDefinitionVersionCardDto? Draft { get; set; }
    /// <summary>The comparison under the cards; null when neither card raised it.</summary>
    public FactoryDefinitionTabChangesDto? Changes { get; set; }
    /// <summary>The admin-plus Publish action; null when publishing is off for the centre.</summary>
    public FactoryDefinitionActionDto? Publish { get; set; }
    /// <summary>The one-line statement of the head top-right.</summary>
    public string StateText { get; set; } = "";
    /// <summary>The View and Export menu.</summary>
    public FactoryDefinitionExportActionDto Export { get; set; } = new();
    /// <summary>The admin-plus upload the Files-tab Upload button posts.</summary>
    public FactoryDefinitionImportActionDto Import { get; set; } = new();
    /// <summary>The History button label.</summary>
    public string? HistoryLabel { get; set; }
    /// <summary>The one-line history any-user statement under the body, empty when none.</summary>
    public string FootnoteText { get; set; } = "";
}

/// <summary>
/// One row of a factory's History panel: a version the server has kept.
/// </summary>
public sealed class FactoryDefinitionHistoryRowDto
{
    /// <summary>The version number shown as v&lt;n&gt;.</summary>
    public int Version { get; set; }

    /// <summary>Row title, such as Published or An earlier version.</summary>
    public string Title { get; set; } = "";
    /// <summary>The per-version line under the title.</summary>
    public string? NoteText { get; set; }

    /// <summary>The state word shown in the row corner.</summary>
    public string StateWord { get; set; } = "";
    /// <summary>The tone of the state word: green, amber or grey.</summary>
    public string StateTone { get; set; } = "grey";
    /// <summary>The who column of the version stamp.</summary>
    public string WhoText { get; set; } = "";
    /// <summary>The when column of the version stamp.</summary>
    public string WhenText { get; set; } = "";
    /// <summary>The size column of the version stamp.</summary>
    public string SizeText { get; set; } = "";

    /// <summary>The View menu label: an open action exists.</summary>
    public string OpenLabel { get; set; } = "";
    /// <summary>The Publish menu label; null when there is no plan to save, the row then shows an inert Published.</summary>
    public FactoryDefinitionActionDto? Publish { get; set; }
    /// <summary>The Restore menu label; null for the live version, or when restoring is off for the centre.</summary>
    public FactoryDefinitionActionDto? Restore { get; set; }
    /// <summary>The Export menu label.</summary>
    public string ExportLabel { get; set; } = "";
    /// <summary>The admin-plus route the row's download link points at.</summary>
    public string ExportHref { get; set; } = "";
}

/// <summary>
/// A factory's save History: the versions newest first, paged.
/// </summary>
public sealed class FactoryDefinitionHistoryViewDto
{
    /// <summary>The line heading the body.</summary>
    public string Heading { get; set; } = "";
    /// <summary>The one line under the heading.</summary>
    public string SummaryText { get; set; } = "";
    /// <summary>Column heads of the version stamp and the actions.</summary>
    public List<string> Columns { get; set; } = new();
    /// <summary>The rows, newest first; empty raises the empty message.</summary>
    public List<FactoryDefinitionHistoryRowDto> Rows { get; set; } = new();
    /// <summary>The one-line empty message; null when there are rows.</summary>
    public string? EmptyText { get; set; }
    /// <summary>The Older button when another page exists.</summary>
    public string? OlderLabel { get; set; }
    /// <summary>The Before cursor of that Older page.</summary>
    public int? NextBefore { get; set; }
    /// <summary>The page statement above the Newest button.</summary>
    public string? PageText { get; set; }
    /// <summary>The Newest button when the visible page is not the newest one.</summary>
    public string? NewestLabel { get; set; }
    /// <summary>The close label shared by both headers.</summary>
    public string CloseLabel { get; set; } = "";
}

/// <summary>
/// One prepared file of an open version, quoted back with its content.
/// </summary>
public sealed class FactoryDefinitionFileViewDto
{
    /// <summary>The caller's relative path.</summary>
    public string Path { get; set; } = "";
    /// <summary>The exact size the version stored.</summary>
    public string SizeText { get; set; } = "";
    /// <summary>The version's content; absent only on a failed read.</summary>
    public string Text { get; set; } = "";
}

/// <summary>
/// One version open beside its factory: its getting-ready line and a card per file.
/// </summary>
public sealed class FactoryDefinitionVersionViewDto
{
    /// <summary>The version number shown as v&lt;n&gt;.</summary>
    public int Version { get; set; }

    /// <summary>Card title, such as Published or An earlier version.</summary>
    public string Title { get; set; } = "";
    /// <summary>The per-version line under the title.</summary>
    public string? NoteText { get; set; }

    /// <summary>The one-line getting-ready statement above the body.</summary>
    public string LineText { get; set; } = "";
    /// <summary>The version's files, each with its content.</summary>
    public List<FactoryDefinitionFileViewDto> Files { get; set; } = new();
    /// <summary>The Export menu label.</summary>
    public string ExportLabel { get; set; } = "";
    /// <summary>The admin-plus route the menu's download link points at.</summary>
    public string ExportHref { get; set; } = "";
    /// <summary>The close label shared by both headers.</summary>
    public string CloseLabel { get; set; } = "";
}

/// <summary>
/// The dialog shown once a folder has been received as a definition version. It stays until the
/// user closes it, since what it reports was hard to get.
/// </summary>
public sealed class FactoryDefinitionImportedDto
{
    /// <summary>The version stored, as v&lt;n&gt;.</summary>
    public int Version { get; set; }
    /// <summary>The factory its plan describes.</summary>
    public string Factory { get; set; } = "";
    /// <summary>How many parts it defines, as "Defines 5 things.".</summary>
    public string DoneText { get; set; } = "";
    /// <summary>The opaque route that opens the stored version, null on the CLI that cannot open one.</summary>
    public string? OpenHref { get; set; }
    /// <summary>Everything it needs put right, as "file - problem". Empty for a clean file.</summary>
    public List<FactoryDefinitionFindingDto> Findings { get; set; } = new();
}

/// <summary>
/// A factory's drawing badge in the head: a short status line with an optional sub line.
/// </summary>
public sealed class FactoryDrawingStatusDto
{
    /// <summary>The status line: its loading caption, its ready caption, or its no-saved-drawing caption.</summary>
    public string Text { get; set; } = "";
    /// <summary>The sub line beneath it, such as the verb proposal or a truncated read problem; null hides the row.</summary>
    public string? Sub { get; set; }
    /// <summary>The state: neutral while loading or with no drawing, good once a readable copy rendered.</summary>
    public string Tone { get; set; } = "neutral";
}

/// <summary>
/// One row of the drawing's legend popover.
/// </summary>
public sealed class FactoryDrawingLegendDto
{
    /// <summary>The entry kind: think, sense or act.</summary>
    public string Kind { get; set; } = "";
    /// <summary>The swatch word: neutral, good or accent.</summary>
    public string Tone { get; set; } = "neutral";
    /// <summary>The entry's pill text, the station name or "is now".</summary>
    public string Text { get; set; } = "";
}
