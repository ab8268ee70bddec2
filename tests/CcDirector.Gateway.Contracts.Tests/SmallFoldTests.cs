/*
 * Pins the small pure lookups of the contracts, from agent-tool names and alert links through cron
 * policies, relay cost, launcher results, system words and sign-in reasons to the browser profile
 * pattern. Each case gives an input and the exact text or flag expected.
 */
using CcDirector.Gateway.Contracts;

namespace CcDirector.Gateway.Contracts.Tests;

public class SmallFoldTests
{
    /// <summary>
    /// Input is trimmed and matched without case; a blank or null agent reads as not reported, and
    /// an unknown name is kept, trimmed, as its own label.
    /// </summary>
    [Theory]
    [InlineData("claudecode", "Claude Code")]
    [InlineData(" COPILOT ", "GitHub Copilot")]
    [InlineData("RawCli", "Custom CLI")]
    [InlineData("  ", "Agent tool not reported")]
    [InlineData(null, "Agent tool not reported")]
    [InlineData("  MyTool ", "MyTool")]
    public void AgentToolDisplayFoldNamesTheTool(string? agent, string expected) =>
        Assert.Equal(expected, AgentToolDisplayFold.For(agent));

    [Fact]
    public void AlertIdAndPhoneUrl()
    {
        // An alert id is the kind, a colon and the key.
        Assert.Equal("restart-request:42", AlertKinds.IdOf(AlertKinds.RestartRequest, "42"));
        // The alert id is percent-escaped before it goes into the query, so slash, question mark
        // and space cannot break the link.
        Assert.Equal("/mobile/alerts?alert=a%2Fb%3Fc%20d", AlertKinds.PhoneUrlOf("a/b?c d"));
    }

    [Fact]
    public void CronNotifyPolicies()
    {
        // Policies are trimmed and lowercased; anything unknown or blank falls back to failure,
        // both when normalised and when shown as text.
        Assert.Equal("always", CronNotify.Normalize(" ALWAYS "));
        Assert.Equal("failure", CronNotify.Normalize("weekly"));
        Assert.Equal("failure", CronNotify.Normalize(" "));
        Assert.True(CronNotify.IsKnown(" None "));
        Assert.False(CronNotify.IsKnown("weekly"));
        Assert.False(CronNotify.IsKnown(null));
        Assert.Equal("Off", CronNotify.Text("none"));
        Assert.Equal("Every run, started or failed", CronNotify.Text("always"));
        Assert.Equal("When a run fails", CronNotify.Text("weekly"));

        // always notifies on every run, failure only when a run fails, none never, and an empty
        // policy behaves as failure.
        Assert.True(CronNotify.ShouldNotify("always", succeeded: true));
        Assert.True(CronNotify.ShouldNotify("always", succeeded: false));
        Assert.False(CronNotify.ShouldNotify("failure", succeeded: true));
        Assert.True(CronNotify.ShouldNotify("failure", succeeded: false));
        Assert.False(CronNotify.ShouldNotify("none", succeeded: false));
        Assert.True(CronNotify.ShouldNotify("", succeeded: false));
    }

    [Fact]
    public void CronRunProblemWords()
    {
        var words = new Dictionary<string, string>
        {
            [CronRunProblems.Reported] = "reported a problem",
            [CronRunProblems.DidNotReport] = "did not report",
            [CronRunProblems.RanPastShift] = "ran past its shift",
            [CronRunProblems.DidNotRun] = "did not run",
            [CronRunProblems.PromptNotDelivered] = "its prompt never reached the agent",
            [CronRunProblems.SeatLimit] = "its seat was at its limit",
            [CronRunProblems.WaitedWithoutReporting] = "waited on a person without reporting",
            [CronRunProblems.CheckFailed] = "check failed",
            [CronRunProblems.CheckNotRun] = "check did not run",
            [CronRunProblems.MailboxFailed] = "mailbox could not be checked",
            [CronRunProblems.SpendLimitReached] = "spend limit reached",
        };
        foreach (var (problem, text) in words)
            Assert.Equal(text, CronRunProblems.Words(problem));
        // A word that matches no constant, as this capitalised one, falls back to the generic
        // phrase.
        Assert.Equal("a problem", CronRunProblems.Words("Reported"));

        Assert.True(CronRunProblems.IsCheckProblem("check-failed"));
        Assert.True(CronRunProblems.IsCheckProblem("check-not-run"));
        Assert.False(CronRunProblems.IsCheckProblem("did-not-run"));
        Assert.False(CronRunProblems.IsCheckProblem(null));
    }

    [Fact]
    public void DesktopRelayFrameCost()
    {
        // Credit and cancel frames cost nothing whatever they carry; a data frame costs its byte
        // count plus 64, so 48 KiB gives 49,152 + 64 = 49,216, and an empty one still costs 64.
        Assert.Equal(0, DesktopRelayLimits.CostOf(new DesktopRelayFrame { Kind = DesktopRelayFrameKind.Credit, Data = new byte[100] }));
        Assert.Equal(0, DesktopRelayLimits.CostOf(new DesktopRelayFrame { Kind = DesktopRelayFrameKind.Cancel }));
        Assert.Equal(49_216, DesktopRelayLimits.CostOf(new DesktopRelayFrame { Kind = DesktopRelayFrameKind.Data, Data = new byte[48 * 1024] }));
        Assert.Equal(64, DesktopRelayLimits.CostOf(new DesktopRelayFrame { Kind = DesktopRelayFrameKind.Data }));
    }

    [Fact]
    public void LauncherCapabilitiesAndCommandResults()
    {
        // Capabilities match whole tokens without regard to case: the :only-if-empty form is known
        // but the shorter :only is not, nor is a bare prefix; blank and null are unknown.
        Assert.True(LauncherCapabilities.Knows("Director/Restart"));
        Assert.True(LauncherCapabilities.Knows("director/restart:only-if-empty"));
        Assert.False(LauncherCapabilities.Knows("director/restart:only"));
        Assert.False(LauncherCapabilities.Knows("director"));
        Assert.False(LauncherCapabilities.Knows(" "));
        Assert.False(LauncherCapabilities.Knows(null));

        Assert.True(LauncherCommandResult.Ok().IsOk);
        var withPayload = LauncherCommandResult.OkWithPayload("{}");
        Assert.True(withPayload.IsOk);
        Assert.Equal("{}", withPayload.Payload);
        var failed = LauncherCommandResult.Fail(LauncherCommandStatus.Refused, "busy");
        Assert.False(failed.IsOk);
        Assert.Equal("busy", failed.Error);
        // Refuse acts as Fail with the Refused status and carries no payload.
        var refused = LauncherCommandResult.Refuse("not yours");
        Assert.Equal(LauncherCommandStatus.Refused, refused.Status);
        Assert.False(refused.IsOk);
        Assert.Equal("not yours", refused.Error);
        Assert.Null(refused.Payload);

        var success = DirectorCommandResult.Success("{\"a\":1}");
        Assert.True(success.Ok);
        Assert.Equal("{\"a\":1}", success.BodyJson);
        var fail = DirectorCommandResult.Fail(DirectorCommandStatus.Error, "boom");
        Assert.False(fail.Ok);
        Assert.Equal("boom", fail.Error);
    }

    [Fact]
    public void DirectorOsWords()
    {
        // Only known system names survive normalising, trimmed and lowercased; others and null
        // become null, and their display name is Unknown.
        Assert.Equal("linux", DirectorOs.Normalize("  Linux "));
        Assert.Null(DirectorOs.Normalize("darwin"));
        Assert.Null(DirectorOs.Normalize(null));
        Assert.Equal("Mac", DirectorOs.DisplayName("macos"));
        Assert.Equal("Windows", DirectorOs.DisplayName("windows"));
        Assert.Equal("Unknown", DirectorOs.DisplayName("darwin"));
        // Current reports the host system, so this assertion expects the tests to run on Linux.
        Assert.Equal("linux", DirectorOs.Current());
    }

    [Fact]
    public void LicenseSignInReasonChecks()
    {
        // Reason checks are case-sensitive; renewal covers both the plain and the auto- form,
        // while automatic covers auto-spare but not plain renewal.
        Assert.True(LicenseSignInReasons.IsKnown("manual"));
        Assert.False(LicenseSignInReasons.IsKnown("Manual"));
        Assert.False(LicenseSignInReasons.IsKnown(null));
        Assert.True(LicenseSignInReasons.IsRenewal("renewal"));
        Assert.True(LicenseSignInReasons.IsRenewal("auto-renewal"));
        Assert.False(LicenseSignInReasons.IsRenewal("auto-spare"));
        Assert.True(LicenseSignInReasons.IsAutomatic("auto-spare"));
        Assert.False(LicenseSignInReasons.IsAutomatic("renewal"));
        Assert.False(LicenseSignInReasons.IsAutomatic(null));
    }

    [Fact]
    public void BrowserProfileShapeTakesOneWholeName()
    {
        Assert.Matches(LicenseApproverContract.BrowserProfileShape, "Profile 1");
        // A trailing newline must not match, which a pattern ending in a plain $ would allow,
        // since in .NET $ also matches before a final newline.
        Assert.DoesNotMatch(LicenseApproverContract.BrowserProfileShape, "Profile 1\n");
    }
}
