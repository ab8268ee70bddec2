namespace CcDirector.Gateway.Contracts;

/// <summary>Who started the work.</summary>
public static class WorkingOrigins
{
    /// <summary>
    /// Two origins of work. Any other string matches neither.
    /// </summary>
    public const string Owner = "owner";
    public const string Agent = "agent";
}

/// <summary>Verbs of a workspace restore.</summary>
public static class WorkspaceRestoreVerbs
{
    /// <summary>
    /// The verb is kebab-case and carries a "workspace-" prefix.
    /// </summary>
    public const string Restore = "workspace-restore";
}
