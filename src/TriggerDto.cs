namespace CcDirector.Gateway.Contracts;

/// <summary>One trigger definition — the body of GET/PUT/POST /api/triggers.</summary>
public sealed class TriggerDto
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public string Factory { get; set; } = "";
    public string FactoryAgent { get; set; } = "";
    public string Machine { get; set; } = "";
    public List<string> BackupMachines { get; set; } = new();
    /// <summary>
    /// Display text, kept beside Machine and BackupMachines; it is not parsed back.
    /// </summary>
    public string MachinesText { get; set; } = "";
    public string RepoPath { get; set; } = "";
    public string CheckCommand { get; set; } = "";
    public int IntervalSeconds { get; set; }
    public string Prompt { get; set; } = "";
    public string CreatedBy { get; set; } = "";
    public bool Paused { get; set; }
    public DateTime CreatedUtc { get; set; }

    /// <summary>Not written when null.</summary>
    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public string? Station { get; set; }

    /// <summary>Declared by Save/Edit; a value matching the stored one means no real change.</summary>
    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public int? DefinitionVersion { get; set; }

    /// <summary>Null until the checker has reported this trigger since a gateway start.</summary>
    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public string? CheckPath { get; set; }

    public string? LastSessionId { get; set; }
    public DateTime? LastCheckUtc { get; set; }
    public string? LastOutcome { get; set; }
    /// <summary>
    /// Defaults to "ok" when the status is never set.
    /// </summary>
    public string Status { get; set; } = "ok";
    public string StatusText { get; set; } = "";
}

/// <summary>The body of <c>GET /api/triggers</c>.</summary>
public sealed class TriggerListResponse
{
    public List<TriggerDto> Triggers { get; set; } = new();
}

/// <summary>One check's record — <see cref="CronRunRecord"/> with the trigger's id.</summary>
public sealed class TriggerRunDto
{
    public string Id { get; set; } = "";
    public string TriggerId { get; set; } = "";
    public DateTime CheckedUtc { get; set; }
    public string Outcome { get; set; } = "";
    public string? Reason { get; set; }
    public string? SessionId { get; set; }
    public int? Count { get; set; }
    public string DirectorId { get; set; } = "";
    public DateTime RecordedUtc { get; set; }
}

/// <summary>
/// What <c>POST /api/triggers/{id}/start</c> provides: whether a session to work
/// on it has been started, never waiting for the check itself.
/// </summary>
public sealed class TriggerStartAccepted
{
    public string TriggerId { get; set; } = "";
    /// <summary>True — the checker has the check in flight.</summary>
    public bool Starting { get; set; } = true;
    public int Count { get; set; }
}

/// <summary>The operator's history view: run records for one trigger.</summary>
public sealed class TriggerRunListResponse
{
    public string TriggerId { get; set; } = "";
    public List<TriggerRunDto> Runs { get; set; } = new();

    /// <summary>Whether that trigger's records were cleared.</summary>
    public bool Deleted { get; set; }
}
