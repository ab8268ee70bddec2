using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The messages page's "My Files" rooted-folder-table view (C-3dpgp-004): the
/// split-plane contributor files view's fold where the stage is the folder and
/// the rows are files — the built-in Documents root is FIXED (the
/// registered-territory rule), every entry one file with its bytes and upload
/// history. Browser-buildable from the plane route family (LESSONS "Browser-buildable:
/// contract over the minimal response"); the destination convention never lives
/// here. No folder was ever created — the absent state is an explicit affordance
/// (LESSONS "'Not registered' is a first-class state"), never a faked empty list.
/// </summary>
public sealed class ContributorFilesViewDto
{
    /// <summary>The section heading text ("My Files").</summary>
    public string Heading { get; set; } = "";

    /// <summary>The intro under the heading.</summary>
    public string IntroText { get; set; } = "";

    /// <summary>The explanatory text shown while the block is active.</summary>
    public string InfoText { get; set; } = "";

    /// <summary>The hover tooltip for the info control.</summary>
    public string InfoLabel { get; set; } = "";

    /// <summary>The empty-state text for a registered folder with no files.</summary>
    public string FolderEmptyText { get; set; } = "";

    /// <summary>The "folder not set up yet" text shown for NotSetUp.</summary>
    public string? NotSetUpText { get; set; }

    /// <summary>The empty-state text for a contributor with nothing uploaded.</summary>
    public string? EmptyText { get; set; }

    /// <summary>The leftmost stage label — the bucket (built-in Documents).</summary>
    public string TopLabel { get; set; } = "";

    /// <summary>The table columns, left to right.</summary>
    public List<string> Columns { get; set; } = new();

    /// <summary>One row per file.</summary>
    public List<FactoryFilesTreeRowDto> Rows { get; set; } = new();

    /// <summary>The new-file affordance label (the manage-all pattern).</summary>
    public string AddLabel { get; set; } = "";

    /// <summary>The file-name field label.</summary>
    public string FileLabel { get; set; } = "";

    /// <summary>The disabled-submit label while the upload is in flight.</summary>
    public string BusyLabel { get; set; } = "";

    /// <summary>The cancel button's label.</summary>
    public string CancelLabel { get; set; } = "";

    /// <summary>The file-name input's accessible label.</summary>
    public string NameLabel { get; set; } = "";

    /// <summary>The add-form intro hint (one line, a tooltip carries the rest).</summary>
    public string AddHintText { get; set; } = "";

    /// <summary>POST target for the multipart new-file save.</summary>
    public string SaveHref { get; set; } = "";
}
