using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Query-based folder expansion over the control fleet (card-launched Command
/// Center lifecycle, C-ey69m-008/009 dispatch follow-up): one holder folder's
/// visible child directories for the App Host "Choose folder" experience,
/// holder-listed (DirFs over the cross-platform filesystem abstraction) — the
/// holder's folder is invisible from the controlling gateway. Serializer-neutral,
/// in the <see cref="HandoverContentDto"/> sibling shape. CurrentPath is the
/// separator-bounded absolute folder listed; ParentPath accompanies non-root
/// listings only (the root has no parent). Entries hold the visible child
/// DIRECTORIES only, name-sorted ordinal with directory paths lowercased for
/// stable display (plugin CLAUDE.md) — files are never listed (pickable
/// surface); hidden/system entries are excluded. An absent directory is
/// payload-empty, not an error. A holder running without the native path check
/// (ccrest, §5.7 D13) lists the root with CurrentPath null and a rest-mode
/// entry; a relative request path is rejected with relative_path_rejected.
/// </summary>
public sealed class DirectoryListingDto
{
    /// <summary>
    /// The listed folder's absolute path — null only in rest-mode (no native
    /// path check; the caller folds the root role heuristically, D13).
    /// </summary>
    public string? CurrentPath { get; set; }

    /// <summary>
    /// Null for the root listing, since the root has no parent. A non-null ParentPath marks a
    /// non-root folder.
    /// </summary>
    public string? ParentPath { get; set; }

    /// <summary>
    /// Holds child directories only, ordinal name-sorted, with hidden and system entries left out.
    /// An absent folder yields an empty list here rather than an error.
    /// </summary>
    public List<DirEntryDto> Entries { get; set; } = new();
}

/// <summary>One visible child directory of a listed folder.</summary>
public sealed class DirEntryDto { }
