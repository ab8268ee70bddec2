namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One row of the factory email drawer: a timeline card the conductor built.
/// </summary>
public sealed class FactoryEmailDto
{
    /// <summary>The run timestamp the server keys the record on.</summary>
    public DateTime BoundaryUtc { get; set; }
    /// <summary>Stable id, slot_key/boundary.</summary>
    public string Id { get; set; } = "";
    /// <summary>The slot key, found, delivered or running.</summary>
    public string SlotKey { get; set; } = "";
    /// <summary>The slot shown as a pill, Found, First delivery or Running.</summary>
    public string Slot { get; set; } = "";
    /// <summary>found, delivered or running.</summary>
    public string Kind { get; set; } = "";
    /// <summary>rendered or queued.</summary>
    public string State { get; set; } = "";
    /// <summary>The body instant, the run timestamp.</summary>
    public DateTime? SentUtc { get; set; }
    /// <summary>The subject line.</summary>
    public string Title { get; set; } = "";
    /// <summary>The factories the sentence joined into one subject, named first.</summary>
    public List<string> Factories { get; set; } = new();
    /// <summary>Problems in the boundary, used on found rows.</summary>
    public int ProblemCount { get; set; }
    /// <summary>The one line detail the conductor sent, such as a sentence explaining a first delivery.</summary>
    public string? Detail { get; set; }
    /// <summary>The server-rendered HTML body the drawer shows; null while still queued.</summary>
    public string? Html { get; set; }
}

/// <summary>
/// A factory's state embedded in an action response so the caller repaints without refetching.
/// </summary>
public sealed class FactoryEmailSwitchDto
{
    /// <summary>Whether mail is on after the action.</summary>
    public bool Enabled { get; set; }
}

/// <summary>
/// What the factory email drawer needs: the timeline of rows.
/// </summary>
public sealed class FactoryEmailsDto
{
    /// <summary>The rows the conductor built, newest first.</summary>
    public List<FactoryEmailDto> Emails { get; set; } = new();
    /// <summary>Rows returned.</summary>
    public int Count { get; set; }
    /// <summary>The single factory scoping a listing, null for the center-wide one.</summary>
    public string? Factory { get; set; }
}

/// <summary>
/// The rows under one area heading of a factory's Files tab.
/// </summary>
public sealed class FactoryFilesAreaDto
{
    /// <summary>The area key, attachments or its folder name.</summary>
    public string Key { get; set; } = "";
    /// <summary>The area heading.</summary>
    public string Heading { get; set; } = "";

    /// <summary>How many files the heading names, including one beneath a folder.</summary>
    public string CountText { get; set; } = "";

    /// <summary>The line shown under an area that has no files.</summary>
    public string EmptyText { get; set; } = "";

    /// <summary>The file and folder rows.</summary>
    public List<FactoryFilesTreeRowDto> Rows { get; set; } = new();
}

/// <summary>
/// A factory's Files tab: its File-Holder paths, the two files columns, and their toolbar.
/// </summary>
public sealed class FactoryFilesTabViewDto
{
    /// <summary>The factory whose files are listed.</summary>
    public string Factory { get; set; } = "";
    /// <summary>The line heading above the file columns.</summary>
    public string Heading { get; set; } = "";
    /// <summary>The File Holder detail in the Areas link's popover.</summary>
    public string AreasInfoText { get; set; } = "";
    /// <summary>The File Holder detail in the Files link's popover.</summary>
    public string FileInfoText { get; set; } = "";
    /// <summary>The Areas tooltip label; empty makes the Areas link a plain title attribute.</summary>
    public string AreasInfoLabel { get; set; } = "";
    /// <summary>The Files tooltip label; empty makes the Files link a plain title attribute.</summary>
    public string FileInfoLabel { get; set; } = "";
    /// <summary>The New Folder form button label.</summary>
    public string NewFolderLabel { get; set; } = "";
    /// <summary>The label of the button that opens the New Folder form.</summary>
    public string NewFolderOpenLabel { get; set; } = "";
    /// <summary>The Upload Files button label shown while the picked files upload.</summary>
    public string UploadBusyLabel { get; set; } = "";
    /// <summary>The route the Save button posts to.</summary>
    public string SaveHref { get; set; } = "";
    /// <summary>The Cancel icon button tooltip.</summary>
    public string CancelLabel { get; set; } = "";
    /// <summary>The attachments-Move dialog content; null when there is none.</summary>
    public FactoryAttachmentsMoveDto? AttachmentsMove { get; set; }
    /// <summary>The line shown under a history column that has no versions yet.</summary>
    public string NoFileText { get; set; } = "";
    /// <summary>The right column's footer measurement.</summary>
    public string FooterText { get; set; } = "";
    /// <summary>The right column footer icon's popover.</summary>
    public string FooterInfoText { get; set; } = "";
    /// <summary>The tooltip label behind the right column's footer icon.</summary>
    public string FooterInfoLabel { get; set; } = "";
    /// <summary>The History Files column heads.</summary>
    public List<string> Columns { get; set; } = new();
    /// <summary>The folder tree within History Files.</summary>
    public List<FactoryFilesAreaDto> Areas { get; set; } = new();
    /// <summary>The line replacing both columns when the factory has no File Holder road at all.</summary>
    public string? NotSetUpText { get; set; }
    /// <summary>The Upload Files button label (archivist and admin).</summary>
    public string UploadLabel { get; set; } = "";
    /// <summary>The New Folder folder-name input label.</summary>
    public string NewFolderNameLabel { get; set; } = "";
}

/// <summary>
/// The attachments-Move dialog content: the File Holder addresses and the move that resets them.
/// </summary>
public sealed class FactoryAttachmentsMoveDto
{
    /// <summary>The attachment paths.</summary>
    public List<string> Paths { get; set; } = new();

    /// <summary>The line naming how many further paths are not listed; null when all are listed.</summary>
    public string? MorePathsText { get; set; }

    /// <summary>Names a path with no road under it yet, such as "Not set up".</summary>
    public string NotSetUpLabel { get; set; } = "";

    /// <summary>The line shown when no path is set up yet; null otherwise.</summary>
    public string? NotSetUpText { get; set; }

    /// <summary>The Move this path label, disabled while nothing changes.</summary>
    public FactoryFileActionDto? Move { get; set; }

    /// <summary>The checkbox's right label, the action it names and the road it stands for.</summary>
    public string LineText { get; set; } = "";

    /// <summary>The attachment paths' link tooltip, Show the attachments dialog.</summary>
    public string ShowLabel { get; set; } = "";

    /// <summary>The attachment paths' icon tooltip once the Show box opens, Hide the attachments dialog.</summary>
    public string HideLabel { get; set; } = "";

    /// <summary>The Files tab's one-line preview beside the attachment paths' Show link.</summary>
    public string PreviewText { get; set; } = "";
}

/// <summary>
/// One version row of the File History modal.
/// </summary>
public sealed class FactoryFileVersionRowDto
{
    /// <summary>The version number shown as v&lt;n&gt;.</summary>
    public int Version { get; set; }

    /// <summary>The version title, the original file name at version 1.</summary>
    public string Title { get; set; } = "";
    /// <summary>The Title field's label and the Versions field's first column head.</summary>
    public string TitleLabel { get; set; } = "";
    /// <summary>The state word shown in the row.</summary>
    public string StateWord { get; set; } = "";
    /// <summary>The tone of that state's wpp-tile: green for current, grey and struck for removed.</summary>
    public string StateTone { get; set; } = "";
    /// <summary>The uploader or removing reader's name.</summary>
    public string WhoText { get; set; } = "";
    /// <summary>When the version was added.</summary>
    public string WhenText { get; set; } = "";
    /// <summary>The version's size.</summary>
    public string SizeText { get; set; } = "";
    /// <summary>The version's note.</summary>
    public string NoteText { get; set; } = "";
    /// <summary>The label behind this row's maker-note icon button, the maker's note for this version.</summary>
    public string MakerNote { get; set; } = "";
    /// <summary>Replace File, Remove File, Move Version and Download, whichever the caller's role and state allow.</summary>
    public List<FactoryFileActionDto> Actions { get; set; } = new();

    /// <summary>The Download entry the Versions field's last column shows as an icon button; null on a removed row with a thin tier.</summary>
    public FactoryFileActionDto? Download { get; set; }
}

/// <summary>
/// One comment row of the File History modal.
/// </summary>
public sealed class FactoryFileCommentRowDto
{
    /// <summary>The comment's amber tag pill, the version it is on.</summary>
    public string OnText { get; set; } = "";
    /// <summary>The posting reader's name, for the sentence lead.</summary>
    public string WhoText { get; set; } = "";
    /// <summary>The local datetime form, for the sentence lead.</summary>
    public string WhenText { get; set; } = "";
    /// <summary>The comment text beneath the lead.</summary>
    public string Text { get; set; } = "";
}

/// <summary>
/// The content of a factory's File History modal: a table of versions with their actions and comments.
/// </summary>
public sealed class FactoryFileDetailViewDto
{
    /// <summary>The file the modal shows.</summary>
    public Guid FileId { get; set; }
    /// <summary>The header line on a removed file, "deleted on {date}, by {name}".</summary>
    public string? RemovedText { get; set; }
    /// <summary>The separate Download Source control; null on a removed file.</summary>
    public FactoryFileActionDto? Download { get; set; }
    /// <summary>The empty comments line, factory-specific.</summary>
    public string? CommentsEmptyText { get; set; }
    /// <summary>The modal heading, the file's name.</summary>
    public string Heading { get; set; } = "";
    /// <summary>The header line, the File Holder path the file lives under.</summary>
    public string PlaceText { get; set; } = "";
    /// <summary>The header line under the heading.</summary>
    public string LineText { get; set; } = "";
    /// <summary>The Move file Settings popover label.</summary>
    public string MenuLabel { get; set; } = "";
    /// <summary>The Move file Settings popover's title, for its close button's tooltip.</summary>
    public string MenuTitle { get; set; } = "";
    /// <summary>The Versions field's column heads, ready to pass to wpp-list as the sole legend.</summary>
    public List<string> VersionColumns { get; set; } = new();
    /// <summary>The Versions field's newest-first rows, with both their access icons.</summary>
    public List<FactoryFileVersionRowDto> Versions { get; set; } = new();
    /// <summary>The Comments field's legend (Time sent/Sender/Comment).</summary>
    public string CommentsHeading { get; set; } = "";
    /// <summary>The Comments field's sentence rows, newest first.</summary>
    public List<FactoryFileCommentRowDto> Comments { get; set; } = new();
    /// <summary>The file's actions, whichever the caller's role and state allow.</summary>
    public List<FactoryFileActionDto> FileActions { get; set; } = new();
    /// <summary>The modal's own Close, the actions column's Close hides the column instead.</summary>
    public string CloseLabel { get; set; } = "";
}

/// <summary>
/// One held copy of a factory's reference files: how many files it has, and its Bring back entry.
/// </summary>
public sealed class HeldFactoryFilesRowDto
{
    /// <summary>Always the factory's name; a row with no files never reaches this list.</summary>
    public string Factory { get; set; } = "";
    /// <summary>The "{N} file(s)" summary part of the sentence, without the leading subject.</summary>
    public string FilesText { get; set; } = "";
    /// <summary>The remaining summary, "; {M} can't be restored - their factory is gone." The row keeps one truthful line either way.</summary>
    public string GoneText { get; set; } = "";
    /// <summary>Always present: a row with nothing for its caller to run is a dead end the reader could mistake for its only part.</summary>
    public FactoryFileActionDto BringBack { get; set; } = new();
}

/// <summary>
/// The held-files drawer's content: one row per factory that still has held files.
/// </summary>
public sealed class HeldFactoryFilesViewDto
{
    /// <summary>Whether the drawer is wanted, including on a refresh that followed a Bring back.</summary>
    public bool Show { get; set; }
    /// <summary>The Head button label, fully composed with its count, empty when no drawer button follows.</summary>
    public string ShowLabel { get; set; } = "";
    /// <summary>The Close button label.</summary>
    public string HideLabel { get; set; } = "";
    /// <summary>The drawer heading.</summary>
    public string Heading { get; set; } = "";
    /// <summary>The one line under the heading, empty when the model has nothing to say.</summary>
    public string IntroText { get; set; } = "";
    /// <summary>One row per factory that held something.</summary>
    public List<HeldFactoryFilesRowDto> Rows { get; set; } = new();
}

/// <summary>One secretary's pane on the factory page — what it talks on, what it listens to,
/// and what it starts. Every field that is an official definition carries the factory's
/// Definitions label and fragment (<see cref="DefinitionLabel"/> / <see cref="DefinitionHref"/>);
/// a field that can be empty — a station with nothing to do, a talk with no say-list — still
/// names the slot. The gateway gives every one of those its sentence (its <c>…Text</c>), so
/// the page never invents a word; it only renders it.</summary>
public sealed class FactorySeatStartsDto
{
    /// <summary>The station's word — "starts something", or, for the tour station, "starts a tour".</summary>
    public string Heading { get; set; } = "";
    /// <summary>What it talks on — its announcement direction, in the deployment's config
    /// (say-list vars + say command). Null when the deployment gives it no definition.</summary>
    public string? TalkOnlyText { get; set; }
    /// <summary>When this station's schedules will fire toward the factory — one line per
    /// schedule, "missing" only when the named job is gone. Empty when it has none.</summary>
    public List<FactorySeatPageScheduleDto> Schedules { get; set; } = new();
    /// <summary>What wakes it — its wake-poll routine. Null when the deployment gives it no
    /// definition.</summary>
    public FactoryPauseDto? TriggersPause { get; set; }
    /// <summary>
    /// Empty when nothing wakes the station. The list starts non-null, so the page can iterate it
    /// without a null check.
    /// </summary>
    public List<FactoryWokenByDto> Triggers { get; set; } = new();
    /// <summary>Where it starts things, when the deployment defines it. Null when not.</summary>
    public string? DefinedText { get; set; }
    /// <summary>
    /// This and DefinitionHref are the Definitions label and fragment for the pane's definition
    /// fields. Both stay null when the deployment defines nothing, and the slot is still named.
    /// </summary>
    public string? DefinitionLabel { get; set; }
    public string? DefinitionHref { get; set; }
}

/// <summary>One schedule on a pane's "starts" line. The row factors the shared parts
/// (when / between-shift words) into its own line, so the gateway ships them beside the
/// schedule — the row frames "<c>id</c> · paused" and "<c>when</c> · <c>shiftText</c>" and
/// never re-words an id.</summary>
public sealed class FactorySeatPageScheduleDto
{
    /// <summary>
    /// Shown verbatim in the "id · paused" frame. The row never rewords it, so whatever the gateway
    /// puts here is what the viewer reads.
    /// </summary>
    public string JobId { get; set; } = "";
    /// <summary>The job's Deliver message, or null — named on the "paused" line when set.</summary>
    public string? Name { get; set; }
    public string WhenText { get; set; } = "";
    public string ShiftText { get; set; } = "";
    /// <summary>
    /// Null unless the schedule is paused. The row then renders no paused line at all.
    /// </summary>
    public string? PausedText { get; set; }
    /// <summary>
    /// Null unless the named job is gone. This is the only case that yields a "missing" line.
    /// </summary>
    public string? MissingText { get; set; }
    public string? EditLabel { get; set; }
    /// <summary>True when the whole factory pauses between shifts, per the registry
    /// instruction table — the line then gets the factory-paused tag.</summary>
    public bool Paused { get; set; }
    /// <summary>The pause/resume control on this schedule's line, spelled by the gateway
    /// from the registry instruction table (pause / enable_job / disable_job); null means the
    /// instruction isn't registered and the UI hides the control. Only offered when the
    /// schedule isn't already in that state.</summary>
    public string? ToggleLabel { get; set; }
    /// <summary>The seat's unlink of that schedule, or null when this seat doesn't own it.</summary>
    public FactorySeatUnlinkDto? Unlink { get; set; }
}

/// <summary>What taking a job apart comes back as — written by the gateway, never board
/// markup. <see cref="Text"/> is the whole sentence, for the director history; always set.</summary>
public sealed class CronUnlinkResultDto
{
    /// <summary>
    /// Defaults to "" rather than null, so the director history always has a string to record, even
    /// from a sparse payload.
    /// </summary>
    public string Text { get; set; } = "";
    public string? Station { get; set; }
    public string Factory { get; set; } = "";
    /// <summary>
    /// Starts as an empty instance rather than null, so a freshly built result can be read without
    /// a null check.
    /// </summary>
    public CronJobDto Job { get; set; } = new();
}

/// <summary>Where the last contributor left off — rendered above the station cluster on the
/// "came to production" factory page: what the last contributor decided, what was off, and
/// what they started last (with when), so the next person opens knowing where they stopped
/// instead of inferring it from drawer exports. Built bench-locally like
/// <see cref="FactorySeatStartsDto"/>, so a remote machine has to carry it the same way it
/// carries starts.</summary>
public sealed class FactorySeatLeftBehindDto
{
    public string Heading { get; set; } = "";
    public string? ClosingText { get; set; }
    public string? ClosingTone { get; set; }
    public string LastTalkLabel { get; set; } = "";
    public string LastTalkText { get; set; } = "";
    /// <summary>"last started: cccron260820meknh6 (2026-08-20 14:00) - on".</summary>
    public string LastRunLabel { get; set; } = "";
    public string LastRunText { get; set; } = "";
    /// <summary>"ran" for the previous do-a-turn call, "grey" when it was empty or absent.</summary>
    public string LastRunTone { get; set; } = "grey";
    public string? RecentEmptyText { get; set; }
    public string NumbersTitle { get; set; } = "";
    public List<FactoryNumberDto> Numbers { get; set; } = new();
    public string RecentTitle { get; set; } = "";
    /// <summary>The most recent activity rows, each worded by the gateway's activity helper.</summary>
    public List<FactoryActivityRowViewDto> Recent { get; set; } = new();
    public string AllLabel { get; set; } = "";
    /// <summary>"activity.html#by-factory=cc-cron" — the activity page for the same factory.</summary>
    public string AllHref { get; set; } = "";
    /// <summary>The contributor's persisted memory note; empty when there is none.</summary>
    public string MemoryLabel { get; set; } = "";
    public string MemoryText { get; set; } = "";
    /// <summary>"Open this file on this machine"; both empty when no file.</summary>
    public string MemoryLinkLabel { get; set; } = "";
    public string MemoryHref { get; set; } = "";
}

/// <summary>The bench directory's fixed step kinds — colour, legend and drawing all key on
/// these, so the kind is a code, never per-deployment text.</summary>
public static class FactoryWatchStepKind
{
    /// <summary>
    /// These strings are wire codes that colour, legend and drawing key on. Renaming one makes
    /// existing payloads stop matching their swatch.
    /// </summary>
    public const string Woke = "woke";
    public const string Delivered = "delivered";
    public const string Talked = "talked";
    public const string CheckedNothing = "checked-nothing";
    public const string Hiccup = "hiccup";

    /// <summary>A contributor's wait — on the line like the others, same legend. Excluded
    /// from the global list.</summary>
    public const string Waiting = "waiting";

    /// <summary>The global list, in legend order.</summary>
    public static readonly string[] All =
    {
        Woke, Delivered, Talked, CheckedNothing, Hiccup,
    };

    /// <summary>The global list plus <see cref="Waiting"/> — the same legend drives both the
    /// board shell and the drawer, so a contributor's wait never draws without its swatch.</summary>
    public static readonly string[] AllForContributor =
    {
        Woke, Delivered, Talked, CheckedNothing, Hiccup, Waiting,
    };
}

/// <summary>What the web directory draws, as data (so it stays a pure renderer). Only
/// deployment words cross this line; the five fixed step kinds are codes the page colours
/// by and names in its own counts. Defaults so a payload from an older remote gateway
/// still deserialises.</summary>
public sealed class FactoryWatchViewDto
{
    /// <summary>The deployment's factory tag.</summary>
    public string FactoryId { get; set; } = "";
    /// <summary>
    /// Every collection starts empty rather than null. A payload that omits it still deserialises
    /// into something the page can loop over.
    /// </summary>
    public List<FactoryWatchLineDto> Lines { get; set; } = new();
    public List<FactoryWatchCharacterDto> Characters { get; set; } = new();
    public List<FactoryWatchStepDto> Steps { get; set; } = new();
    public FactoryWindowDto Window { get; set; } = new();
    public string Title { get; set; } = "";
    /// <summary>Display segments in factory order — each character's Station names one. Empty
    /// when the deployment can't give any segment, so the page falls back to its bands.</summary>
    public List<FactoryWatchStationDto> Stations { get; set; } = new();
    /// <summary>The window's plain statement, where nothing was on the line: every cron run
    /// checked and found nothing due or no run at all this window. Never the misleading
    /// all-clear.</summary>
    public string? EmptyText { get; set; }
    /// <summary>Shown when the reading found more than the cap — a fact about the
    /// reading, not a claim about the world.</summary>
    public string? TruncatedText { get; set; }
    /// <summary>The replay drawer's open line for a finished window; null for the live window.</summary>
    public string? ReplayText { get; set; }
    /// <summary>What the word in the button means, for the toggle's tooltip, and what a
    /// first-time viewer reads under the chart.</summary>
    public FactoryWatchExplainerDto? Explainer { get; set; }
    /// <summary>How the chart is laid out: "workshop" or "network". A code the page colours
    /// by, not deployment text.</summary>
    public string Layout { get; set; } = "workshop";
    /// <summary>
    /// This and FloorHeight read 0 when a payload leaves them out.
    /// </summary>
    public double FloorWidth { get; set; }
    public double FloorHeight { get; set; }
    public List<string> Notes { get; set; } = new();
}

/// <summary>The explainer's deployment words: a paragraph per line, and the word in the
/// toggle button.</summary>
public sealed class FactoryWatchExplainerDto
{
    public string ButtonText { get; set; } = "";

    public List<string> Paragraphs { get; set; } = new();
}

/// <summary>One step in the window. Station, Time, Words and EmptyChecks are codes or
/// deployment words; Mine and Alarm mark highlighted steps for the console's own styling
/// and counts; Kind is <see cref="FactoryWatchStepKind"/>'s set.</summary>
public sealed class FactoryWatchStepDto
{
    public string Key { get; set; } = "";
    /// <summary>
    /// ToUtc is optional. A step without it carries only its Utc instant.
    /// </summary>
    public DateTime Utc { get; set; }
    public DateTime? ToUtc { get; set; }
    public bool Mine { get; set; }
    public bool Alarm { get; set; }
    public bool Plain { get; set; }
    /// <summary>
    /// A count, 0 when the payload omits it.
    /// </summary>
    public int EmptyChecks { get; set; }
    /// <summary>
    /// Expected to be one of FactoryWatchStepKind's codes. The "" default matches none of them.
    /// </summary>
    public string Kind { get; set; } = "";
    public string Station { get; set; } = "";
    public string Time { get; set; } = "";
    public string Words { get; set; } = "";
}

/// <summary>One activity row, worded for the page.</summary>
public sealed class FactoryActivityRowViewDto { }

/// <summary>One action on a factory file or path.</summary>
public sealed class FactoryFileActionDto { }

/// <summary>One file or folder row of a files tree.</summary>
public sealed class FactoryFilesTreeRowDto { }

/// <summary>A factory's or a routine's pause.</summary>
public sealed class FactoryPauseDto { }

/// <summary>A station's unlink of a schedule it owns.</summary>
public sealed class FactorySeatUnlinkDto { }

/// <summary>One line of the factory watch.</summary>
public sealed class FactoryWatchLineDto { }

/// <summary>One display segment of the factory watch.</summary>
public sealed class FactoryWatchStationDto { }

/// <summary>One trigger that wakes a station.</summary>
public sealed class FactoryWokenByDto { }

/// <summary>One character of the factory watch.</summary>
public sealed class FactoryWatchCharacterDto
{
    public string? Station { get; set; }
}
