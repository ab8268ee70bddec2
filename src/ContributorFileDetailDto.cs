using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The contributor "My Files" DETAIL view (development-status.md §19.6): one
/// file's upload history over a three-column stage fold (one number-formatting
/// rule), the file comments timeline (store.md §31.18 — ShowFileComments
/// un-deferred), and the comment composer. Browser-buildable from the plane route
/// family ("no detail endpoint invented"; LESSONS "Browser-buildable: contract
/// over the minimal response"). Entry is whole-row (LESSONS "Discoverable action entry").
/// </summary>
public sealed class ContributorFileDetailDto
{
    /// <summary>The file's id on the row's popstate.</summary>
    public Guid FileId { get; set; }

    /// <summary>Restore-or-back heading.</summary>
    public string Heading { get; set; } = "";

    /// <summary>One-line status read-out.</summary>
    public string LineText { get; set; } = "";

    /// <summary>The open-the-file action (null when there is nothing to open).</summary>
    public FactoryFileActionDto? Open { get; set; }

    /// <summary>The version number the file was made from.</summary>
    public int MadeFromVersion { get; set; }

    /// <summary>Version history column labels (record, when uploaded, size, made from).</summary>
    public List<string> VersionColumns { get; set; } = new();

    /// <summary>Per-version rows, newest first.</summary>
    public List<FactoryFileVersionRowDto> Versions { get; set; } = new();

    /// <summary>The re-upload affordance label.</summary>
    public string UploadLabel { get; set; } = "";

    /// <summary>The file-name field label.</summary>
    public string FileLabel { get; set; } = "";

    /// <summary>The disabled-submit label while the upload is in flight.</summary>
    public string BusyLabel { get; set; } = "";

    /// <summary>The cancel button's label.</summary>
    public string CancelLabel { get; set; } = "";

    /// <summary>POST target for the multipart re-upload (file-saves.md).</summary>
    public string SaveHref { get; set; } = "";

    /// <summary>The file's folder path (the 0i0 one-page classifier's category/name detail).</summary>
    public string Path { get; set; } = "";

    /// <summary>The comments heading.</summary>
    public string CommentsHeading { get; set; } = "";

    /// <summary>The empty-state text for a file with no comments.</summary>
    public string? CommentsEmptyText { get; set; }

    /// <summary>The file's comments, oldest first.</summary>
    public List<FactoryFileCommentRowDto> Comments { get; set; } = new();

    /// <summary>The comment composer's field label.</summary>
    public string CommentLabel { get; set; } = "";

    /// <summary>The comment input placeholder (what to leave after a save).</summary>
    public string CommentPlaceholder { get; set; } = "";

    /// <summary>The disabled-submit label while the comment is in flight.</summary>
    public string CommentBusyLabel { get; set; } = "";

    /// <summary>POST target for the comment composer (the Messages answer-form shape).</summary>
    public string CommentHref { get; set; } = "";

    /// <summary>The X control's accessible label.</summary>
    public string CloseLabel { get; set; } = "";
}
