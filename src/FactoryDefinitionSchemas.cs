using System.Text.Json;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The list of schemas for the files a factory definition carries.
/// </summary>
public sealed class FactoryDefinitionSchemasDto
{
    /// <summary>A note about the schemas.</summary>
    public string Note { get; set; } = "";

    /// <summary>The schemas.</summary>
    public List<FactoryDefinitionSchemaDto> Schemas { get; set; } = [];
}

/// <summary>One entry of <see cref="FactoryDefinitionSchemasDto"/>.</summary>
public sealed class FactoryDefinitionSchemaDto
{
    /// <summary>The schema's name.</summary>
    public string Name { get; set; } = "";

    /// <summary>What it applies to.</summary>
    public string Applies { get; set; } = "";

    /// <summary>The schema itself, as a JSON Schema document.</summary>
    public JsonElement Schema { get; set; }
}

/// <summary>An action the page offers on a definition version.</summary>
public sealed class FactoryDefinitionActionDto
{
    /// <summary>The version the action applies to.</summary>
    public int Version { get; set; }

    /// <summary>The version the action expects to replace.</summary>
    public int ExpectedVersion { get; set; }

    /// <summary>The published version it replaces, if any.</summary>
    public int? Replaces { get; set; }

    /// <summary>The action's label.</summary>
    public string Label { get; set; } = "";

    /// <summary>The label while the action is running.</summary>
    public string BusyLabel { get; set; } = "";

    /// <summary>The confirm dialog's title; empty when no confirm is
    /// needed.</summary>
    public string ConfirmTitle { get; set; } = "";

    /// <summary>The confirm dialog's body, paragraph by paragraph.</summary>
    public List<string> ConfirmLines { get; set; } = [];

    /// <summary>The confirm button's label.</summary>
    public string ConfirmLabel { get; set; } = "";

    /// <summary>The text shown when the action is done.</summary>
    public string DoneText { get; set; } = "";
}
