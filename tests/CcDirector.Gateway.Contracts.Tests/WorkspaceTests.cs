/*
 * Checks the workspace contracts: a crash record built from a dead Director's journal, the crash
 * id, a hand-edited workspace file that keeps unknown data, the restore outcome scope and the
 * restore lease's lifetime. The journal mixes a blank-id session, a worker reporting to a leader,
 * and one with every optional text blank.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using CcDirector.Gateway.Contracts;

namespace CcDirector.Gateway.Contracts.Tests;

public class WorkspaceTests
{
    /// <summary>
    /// Time of the last journal update; the other journal times are offsets from it, and every
    /// closed session is expected to carry it.
    /// </summary>
    private static readonly DateTimeOffset Died = new(2026, 12, 12, 9, 41, 7, TimeSpan.Zero);

    private static CrashJournalDto Journal() => new()
    {
        DirectorId = "dir-1",
        Pid = 4242,
        StartedAtUtc = Died.AddHours(-2),
        LastUpdatedUtc = Died,
        MachineName = "build-box",
        Sessions =
        {
            new() { SessionId = " ", Name = "no id", CreatedAtUtc = Died.AddHours(-2) },
            new()
            {
                SessionId = "worker", Name = "Worker", ControllerSessionId = "leader", ConnectionMode = "api",
                FactoryHome = true, Factory = "docs", FactoryStation = "editor", CreatedAtUtc = Died.AddMinutes(-30),
            },
            new()
            {
                SessionId = "leader", Name = "Leader", ConnectionMode = "terminal", FactoryHome = false,
                MissionName = "Ship the parser", CreatedAtUtc = Died.AddHours(-1),
            },
            new()
            {
                SessionId = "blank", Name = null, ControllerSessionId = " ", OriginKind = "", Factory = " ",
                FactoryStation = "", FactoryKit = " ", LaunchModel = "", FactoryKitDirectory = " ",
                MissionId = " ", MissionName = "", ClaudeSessionId = " ", CreatedAtUtc = Died.AddMinutes(-45),
            },
        },
    };

    [Fact]
    public void BuildsTheCrashRecordFromTheJournal()
    {
        var request = new WorkspaceCrashRecordRequest { Id = "crash-1", DirectorId = "dir-2", Journal = Journal() };
        var doc = WorkspaceCrashRecords.Build(request, "Atlas", "2.45.0", "box-2");

        // The session with a blank id is left out, and the rest come out as leader, blank, worker,
        // which is oldest created first, numbered from 0.
        Assert.Equal(["leader", "blank", "worker"], doc.Sessions.Select(s => s.SessionId));
        Assert.Equal([0, 1, 2], doc.Sessions.Select(s => s.SortOrder));
        var (leader, blank, worker) = (doc.Sessions[0], doc.Sessions[1], doc.Sessions[2]);

        // The controller id becomes ReportsTo; api mode and a true FactoryHome are kept, while
        // terminal mode and a false FactoryHome come out as null.
        Assert.Equal("leader", worker.ReportsTo);
        Assert.Equal("api", worker.ConnectionMode);
        Assert.True(worker.FactoryHome);
        Assert.Equal("editor", worker.FactoryStation);
        Assert.Null(leader.ConnectionMode);
        Assert.Null(leader.FactoryHome);
        // A mission with only a name keeps it with a null id; when every mission field is blank
        // the mission is null, and a null name becomes empty.
        Assert.Equal((null, "Ship the parser"), (leader.Mission.Id, leader.Mission.Name));
        Assert.Equal("", blank.Name);
        Assert.All(new[] { blank.ReportsTo, blank.OriginKind, blank.Factory, blank.FactoryStation, blank.FactoryKit,
            blank.LaunchModel, blank.FactoryKitDirectory, blank.ClaudeSessionId }, Assert.Null);
        Assert.Null(blank.Mission);
        Assert.All(doc.Sessions, s =>
        {
            Assert.Equal("undecided", s.Restore.Decision);
            Assert.Equal("died-with-director", s.DrainState);
            Assert.Equal(Died.UtcDateTime, s.ClosedAtUtc);
        });

        // The name comes from the Director name and machine given to Build; a blank name reads as
        // the Director, and a blank machine falls back to the journal's machine name.
        Assert.Equal("Crash of Atlas on box-2", doc.Name);
        Assert.Equal(WorkspaceShutdownKinds.Crash, doc.ShutdownKind);
        // No handover was asked of any session, so the record is not ready to restart and says
        // why.
        Assert.False(doc.Integrity.ReadyToRestart);
        Assert.Equal(["No session was asked for a handover: " + WorkspaceCrashRecords.Reason], doc.Integrity.Problems);

        var unnamed = WorkspaceCrashRecords.Build(request, " ", null, "");
        Assert.Equal("Crash of the Director on build-box", unnamed.Name);
        Assert.Equal("build-box", unnamed.Machine);

        Assert.Throws<ArgumentException>(() =>
            WorkspaceCrashRecords.Build(new WorkspaceCrashRecordRequest { Journal = null }, "Atlas", "2.45.0", "box-2"));
        Assert.Throws<ArgumentNullException>(() => WorkspaceCrashRecords.Build(null, "Atlas", "2.45.0", "box-2"));
    }

    [Fact]
    public void CrashIdNamesTheDeadRun()
    {
        var started = new DateTimeOffset(2026, 12, 12, 8, 0, 0, TimeSpan.Zero);

        // Dir-ABC_12345 lowercased with non-letters and digits dropped and cut to eight gives
        // dirabc12, then the pid and the start time in UTC to the second; another offset of the
        // same instant gives the same id, and an id with nothing left becomes director.
        Assert.Equal("crash-dirabc12-4242-20261212080000", WorkspaceCrashRecords.IdFor("Dir-ABC_12345", 4242, started));
        Assert.Equal("crash-dirabc12-4242-20261212080000",
            WorkspaceCrashRecords.IdFor("Dir-ABC_12345", 4242, started.ToOffset(TimeSpan.FromHours(-5))));
        Assert.Equal("crash-director-7-20261212080000", WorkspaceCrashRecords.IdFor("-_-!", 7, started));
    }

    [Fact]
    public void HandEditedWorkspaceFileReadsAndKeepsUnknownProperties()
    {
        var file = """
            {
              "schemaVersion": 1,
              "id": "w1",
              "addedLater": {"x": 1},
              "sessions": [
                {"sessionId": "a", "model": "opus", "pooledWorktree": {"path": "/pool/3", "lease": 9}},
                {"sessionId": "b", "model": {"id": "sonnet", "label": "Sonnet"}, "mission": {"id": "m1", "name": "M", "owner": "kim"}},
                {"sessionId": "c", "model": 4, "sessionExtra": true}
              ]
            }
            """;
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);

        var doc = JsonSerializer.Deserialize<WorkspaceDocument>(file, options);

        // A model given as a string or as an object with an id reads as that id; another shape,
        // such as a number, reads as null.
        Assert.Equal(["opus", "sonnet", null], doc.Sessions.Select(s => s.Model));
        var written = JsonNode.Parse(JsonSerializer.Serialize(doc, options));
        // Unknown properties survive a read and write at the top level, on a session, and inside
        // nested objects such as the worktree and the mission.
        Assert.Equal(1, (int)written["addedLater"]["x"]);
        Assert.Equal(9, (int)written["sessions"][0]["pooledWorktree"]["lease"]);
        Assert.Equal("kim", (string)written["sessions"][1]["mission"]["owner"]);
        Assert.True((bool)written["sessions"][2]["sessionExtra"]);
        // Optional session fields the file lacked are not written back.
        Assert.All(new[] { "factoryKit", "factoryKitDirectory", "factoryHome" },
            key => Assert.False(written["sessions"][0].AsObject().ContainsKey(key)));
    }

    [Fact]
    public void OutcomeScopeAndLeaseLife()
    {
        // No counts give nothing-to-restore, only restored gives all, only not restored gives
        // none, and both give some.
        Assert.Equal("nothing-to-restore", new WorkspaceSessionOutcome().Scope);
        Assert.Equal("all", new WorkspaceSessionOutcome { RestoredCount = 3 }.Scope);
        Assert.Equal("none", new WorkspaceSessionOutcome { NotRestoredCount = 2 }.Scope);
        Assert.Equal("some", new WorkspaceSessionOutcome { RestoredCount = 1, NotRestoredCount = 2 }.Scope);

        var lease = new WorkspaceRestoreLease { RenewedAtUtc = Died.UtcDateTime };
        // A lease is live for strictly less than 15 minutes after its renewal: one tick before is
        // live, the 15-minute mark is not.
        Assert.True(lease.IsLiveAt(Died.UtcDateTime.AddMinutes(15).AddTicks(-1)));
        Assert.False(lease.IsLiveAt(Died.UtcDateTime.AddMinutes(15)));
    }
}
