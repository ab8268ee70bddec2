namespace CcDirector.Gateway.Contracts;

/// <summary>What publishing a definition version would change.</summary>
public sealed class FactoryDefinitionChangesDto
{
    /// <summary>Whether nothing changes.</summary>
    public bool NothingChanges { get; set; }

    /// <summary>Whether this would be the first publication.</summary>
    public bool FirstPublish { get; set; }

    /// <summary>A summary of the changes.</summary>
    public string Summary { get; set; } = "";

    /// <summary>Changes to factory-level fields.</summary>
    public List<FactoryDefinitionFieldChangeDto> Factory { get; set; } = [];

    /// <summary>Changes to stations.</summary>
    public List<FactoryDefinitionSeatChangeDto> Stations { get; set; } = [];

    /// <summary>Changes to starts.</summary>
    public List<FactoryDefinitionStartChangeDto> Starts { get; set; } = [];

    /// <summary>Changes to rules.</summary>
    public List<FactoryDefinitionRuleChangeDto> Rules { get; set; } = [];

    /// <summary>Changes to grants.</summary>
    public List<FactoryDefinitionItemChangeDto> Grants { get; set; } = [];

    /// <summary>Changes to files.</summary>
    public List<FactoryDefinitionFileChangeDto> Files { get; set; } = [];
}

/// <summary>A change to one factory-level field.</summary>
public sealed class FactoryDefinitionFieldChangeDto
{
    /// <summary>The field.</summary>
    public string Field { get; set; } = "";

    /// <summary>The change as a sentence.</summary>
    public string Sentence { get; set; } = "";

    /// <summary>The text diff, if any.</summary>
    public FactoryDefinitionTextDiffDto? Diff { get; set; }
}

/// <summary>A change to one station.</summary>
public sealed class FactoryDefinitionSeatChangeDto
{
    /// <summary>The station.</summary>
    public string Station { get; set; } = "";

    /// <summary>The kind of change.</summary>
    public string Change { get; set; } = "";

    /// <summary>The change as a sentence.</summary>
    public string Sentence { get; set; } = "";

    /// <summary>Detail lines.</summary>
    public List<string> Details { get; set; } = [];

    /// <summary>The diff of the station's brief, if any.</summary>
    public FactoryDefinitionTextDiffDto? BriefDiff { get; set; }
}

/// <summary>A change to one start.</summary>
public sealed class FactoryDefinitionStartChangeDto
{
    /// <summary>The station.</summary>
    public string Station { get; set; } = "";

    /// <summary>The kind of change.</summary>
    public string Change { get; set; } = "";

    /// <summary>The change as a sentence.</summary>
    public string Sentence { get; set; } = "";

    /// <summary>Detail lines.</summary>
    public List<string> Details { get; set; } = [];
}

/// <summary>A change to one rule.</summary>
public sealed class FactoryDefinitionRuleChangeDto
{
    /// <summary>The rule set, if any.</summary>
    public string? RuleSet { get; set; }

    /// <summary>The station, if any.</summary>
    public string? Station { get; set; }

    /// <summary>The direction of the change.</summary>
    public string Direction { get; set; } = "";

    /// <summary>The change as a sentence.</summary>
    public string Sentence { get; set; } = "";
}

/// <summary>A change to one item.</summary>
public sealed class FactoryDefinitionItemChangeDto
{
    /// <summary>The item's id.</summary>
    public string Id { get; set; } = "";

    /// <summary>The kind of change.</summary>
    public string Change { get; set; } = "";

    /// <summary>The change as a sentence.</summary>
    public string Sentence { get; set; } = "";

    /// <summary>Detail lines.</summary>
    public List<string> Details { get; set; } = [];
}

/// <summary>A change to one file.</summary>
public sealed class FactoryDefinitionFileChangeDto
{
    /// <summary>The file path.</summary>
    public string Path { get; set; } = "";

    /// <summary>The file's kind.</summary>
    public string Kind { get; set; } = "";

    /// <summary>The kind of change.</summary>
    public string Change { get; set; } = "";

    /// <summary>The change as a sentence.</summary>
    public string Sentence { get; set; } = "";

    /// <summary>The text diff.</summary>
    public FactoryDefinitionTextDiffDto Diff { get; set; } = new();
}

/// <summary>A line diff of a text.</summary>
public sealed class FactoryDefinitionTextDiffDto
{
    /// <summary>The number of added lines.</summary>
    public int Added { get; set; }

    /// <summary>The number of removed lines.</summary>
    public int Removed { get; set; }

    /// <summary>The number of lines left out.</summary>
    public int LinesNotShown { get; set; }

    /// <summary>A note on the diff, if any.</summary>
    public string? Note { get; set; }

    /// <summary>The diff lines.</summary>
    public List<FactoryDefinitionDiffLineDto> Lines { get; set; } = [];
}

/// <summary>One line of a diff.</summary>
public sealed class FactoryDefinitionDiffLineDto
{
    /// <summary>The line number in the old text, if any.</summary>
    public int? OldLine { get; set; }

    /// <summary>The line number in the new text, if any.</summary>
    public int? NewLine { get; set; }

    /// <summary>The line's kind.</summary>
    public string Kind { get; set; } = "";

    /// <summary>The line's marker.</summary>
    public string Marker { get; set; } = "";

    /// <summary>The line's text.</summary>
    public string Text { get; set; } = "";
}
