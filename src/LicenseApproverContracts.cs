/*
 * Holds the shared vocabulary and limits for license approver checks. These include two hub method
 * names, the check state strings, caps on row count and detail length, two time spans, and the
 * pattern a browser profile name must match. The data shapes cover the three stages of a check.
 * Assignments are rows pairing an account with a browser profile and a due flag. Reports carry
 * checked rows with a state and time, and answers carry an outcome for each row.
 */
using System.Text.RegularExpressions;

namespace CcDirector.Gateway.Contracts;

/// <summary>Approver check state vocabulary.</summary>
public static class LicenseApproverStates
{
    /// <summary>
    /// Every state is a fixed lower-case, hyphenated string, and both sets below compare them
    /// ordinally. So "Can-Approve" is not the same state as CanApprove.
    /// </summary>
    public const string CanApprove = "can-approve";
    public const string SignedOut = "signed-out";
    public const string NeedsFreshSignIn = "needs-fresh-sign-in";
    public const string WrongAccount = "wrong-account";
    public const string CheckFailed = "check-failed";
    public const string NotChecked = "not-checked";

    /// <summary>States a host may report.</summary>
    public static readonly IReadOnlySet<string> Reportable = new HashSet<string>(StringComparer.Ordinal)
    {
        CanApprove, SignedOut, NeedsFreshSignIn, WrongAccount, CheckFailed,
    };

    /// <summary>
    /// Differs from Reportable only by adding NotChecked, so a check on All accepts one state that
    /// Reportable rejects.
    /// </summary>
    public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.Ordinal)
    {
        CanApprove, SignedOut, NeedsFreshSignIn, WrongAccount, CheckFailed, NotChecked,
    };
}

public static class LicenseApproverContract
{
    public const string GetAssignmentsHubMethod = "GetLicenseApproverAssignments";
    public const string ReportChecksHubMethod = "ReportLicenseApproverChecks";
    public const int MaxCheckRows = 32;
    public const int MaxDetailLength = 200;

    public static readonly TimeSpan NotCheckedAfter = TimeSpan.FromHours(26);
    public static readonly TimeSpan DueCheckWithin = TimeSpan.FromMinutes(10);

    /// <summary>
    /// A profile name must start with a letter or digit, followed by up to 63 letters, digits,
    /// spaces, dots, underscores or hyphens, for 1 to 64 characters in all. The \z anchor matches
    /// only at the true end, so a trailing newline fails where $ would let it pass. For example,
    /// "Profile 1" matches, while " Profile" and "-x" do not.
    /// </summary>
    public static readonly Regex BrowserProfileShape =
        new("^[A-Za-z0-9][A-Za-z0-9 ._-]{0,63}\\z", RegexOptions.CultureInvariant);
}

public sealed class LicenseApproverAssignments
{
    public List<LicenseApproverAssignment> Rows { get; set; } = [];
}

public sealed class LicenseApproverAssignment
{
    public string AccountEmail { get; set; } = "";
    public string BrowserProfile { get; set; } = "";
    public string Source { get; set; } = "";
    public bool CheckDue { get; set; }
}

public sealed class LicenseApproverCheckReport
{
    public bool OffersApprovers { get; set; }
    public List<LicenseApproverCheckRow> Rows { get; set; } = [];
}

public sealed class LicenseApproverCheckRow
{
    public string BrowserProfile { get; set; } = "";
    public string? BrowserProfileName { get; set; }
    public string? AccountEmail { get; set; }
    public string? ShownAccount { get; set; }
    /// <summary>
    /// State is a plain string, not an enum; its values come from LicenseApproverStates.
    /// </summary>
    public string State { get; set; } = "";
    public DateTime CheckedAtUtc { get; set; }
    public string? Detail { get; set; }
}

public sealed class LicenseApproverCheckAnswer
{
    public List<LicenseApproverCheckRowAnswer> Rows { get; set; } = [];
}

public sealed class LicenseApproverCheckRowAnswer
{
    public string BrowserProfile { get; set; } = "";
    public string? AccountEmail { get; set; }
    public string Outcome { get; set; } = "";
    public string? Reason { get; set; }
}
