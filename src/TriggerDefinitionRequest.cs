namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Create or replace a trigger — <see cref="CronJobDefinitionRequest"/>'s shape
/// without Schedule, since every check is both: the interval sleep is the floor
/// and a session also runs right after a relevant check. Triggers and crons
/// stay separate lists, each with its own id space.
/// </summary>
public sealed class TriggerDefinitionRequest
{
    /// <summary>
    /// Every field is nullable so a missing value can be told apart from an explicit empty or false
    /// one.
    /// </summary>
    public string? Name { get; set; }
    public string? Factory { get; set; }
    public string? FactoryAgent { get; set; }
    public string? Machine { get; set; }
    public string? RepoPath { get; set; }
    public string? CheckCommand { get; set; }
    /// <summary>
    /// The floor between checks, since this shape has no Schedule.
    /// </summary>
    public int? IntervalSeconds { get; set; }
    public string? Prompt { get; set; }
    public bool? Paused { get; set; }
}
