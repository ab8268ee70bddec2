namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The audited handoff for one factory: every file any station dispatch of its stored
/// plan would prepare, right now, read from the factory's saved roads. It is the
/// definition and the station notes, so its words tell a reader what dispatching those
/// stations would write, without ever dispatching one.
/// </summary>
public sealed class FactoryKitResponse
{
    /// <summary>The version of the plan being handed off.</summary>
    public int Version { get; set; }

    /// <summary>The factory the kit is for.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The station the kit is for.</summary>
    public string Station { get; set; } = "";

    /// <summary>The kind of kit.</summary>
    public string Kind { get; set; } = "";

    /// <summary>The files it prepared, unread problems included, paths finished marks included.</summary>
    public List<FactoryKitFileDto> Files { get; set; } = new();
}

/// <summary>
/// One file a station handoff would write: the definition's own files and the
/// station's read notes, with the prepared text.
/// </summary>
public sealed class FactoryKitFileDto
{
    /// <summary>The file's place, with its forward slashes, what the kit table shows and sorts by.</summary>
    public string Path { get; set; } = "";

    /// <summary>The file's exact content: the prepared dispatch message, or a one-line reason why it could not be read, the words the receiving station gets.</summary>
    public string Text { get; set; } = "";
}

/// <summary>
/// One check of a factory's station against a definition version.
/// </summary>
public sealed class FactoryCheckDto
{
    /// <summary>The path the check ran on.</summary>
    public string CheckPath { get; set; } = "";

    /// <summary>The station the check is about.</summary>
    public string Station { get; set; } = "";

    /// <summary>The definition version the check ran against.</summary>
    public int DefinitionVersion { get; set; }

    /// <summary>Where the checked range starts.</summary>
    public int Start { get; set; }

    /// <summary>How many items the check covered.</summary>
    public int Count { get; set; }

    /// <summary>The context of the check; null when there is none.</summary>
    public string? Context { get; set; }

    /// <summary>When the check ran.</summary>
    public DateTime CheckedUtc { get; set; }
}

/// <summary>
/// What a factory's definition check found beneath its own read road, before
/// anything goes through: the online resources the roll has put together, and for
/// each process machine the uv project's resources and the Python path it names.
/// </summary>
public sealed class FactoryMachineAnswer
{
    /// <summary>The machine's name, an interface station's machine when an air interface names it, otherwise the station's own resource name.</summary>
    public string Machine { get; set; } = "";

    /// <summary>Every secret the machine's system needs, held or short.</summary>
    public List<FactorySecretAnswer> Secrets { get; set; } = new();

    /// <summary>Why secrets could not be answered, instead of them being empty; null when the answer was asked.</summary>
    public string? SecretsUnavailable { get; set; }

    /// <summary>Every registered code version the uv project's pyproject depends on, held or absent.</summary>
    public List<FactoryRepositoryAnswer> Repositories { get; set; } = new();

    /// <summary>Whether the machine's Python is found where the station notes name it; null when no note says so.</summary>
    public FactoryProgramAnswer? Python { get; set; }

    /// <summary>Whether the uv project's setup is found on the factory's one uv road; null when its note says uv is unused, or when no machine road is set.</summary>
    public FactoryProgramAnswer? Uv { get; set; }
}

/// <summary>
/// One factory-definition machine question, carrying the program names the endpoint is actually asked.
/// </summary>
public sealed class FactoryMachineQuestionRequest
{
    /// <summary>Ask the PYTHON system.</summary>
    public bool AskPython { get; set; }

    /// <summary>Ask the UV system.</summary>
    public bool AskUv { get; set; }

    /// <summary>The secret prefixes.</summary>
    public List<string> Secrets { get; set; } = new();

    /// <summary>The repositories the uv project depends on.</summary>
    public List<string> Repositories { get; set; } = new();
}

/// <summary>
/// Whether a program name is found on one road.
/// </summary>
public sealed class FactoryProgramAnswer
{
    /// <summary>Whether a file resolved from the road.</summary>
    public bool Found { get; set; }

    /// <summary>The program name the plan named.</summary>
    public string LookedFor { get; set; } = "";

    /// <summary>The resolved file, present only when Found.</summary>
    public string? Path { get; set; }
}

/// <summary>
/// One named secret the resolver was asked about, and why it was not looked up at all
/// when resolution itself failed.
/// </summary>
public sealed class FactorySecretAnswer
{
    /// <summary>The secret's name, an entity name or a fully qualified one.</summary>
    public string Name { get; set; } = "";

    /// <summary>Whether a value is held in the vault.</summary>
    public bool Held { get; set; }

    /// <summary>Whether the machine's operation sets may read it; a held secret declared run only is Held but not AllowedForRun.</summary>
    public bool AllowedForRun { get; set; }

    /// <summary>Why the secret is not allowed for the run; null otherwise.</summary>
    public string? NotAllowedReason { get; set; }
}

/// <summary>
/// One resource the uv project's pyproject names as a dependency, matched to a
/// registered code version.
/// </summary>
public sealed class FactoryRepositoryAnswer
{
    /// <summary>The repository name this pin resolved to, with its .git suffix removed and the owner prefix, if any, dropped.</summary>
    public string Name { get; set; } = "";

    /// <summary>Whether the repository is registered at all.</summary>
    public bool Registered { get; set; }

    /// <summary>The absolute local path, when the repository is registered.</summary>
    public string? Path { get; set; }
}

/// <summary>
/// The authenticated draw map's publish call.
/// </summary>
public sealed class PublishFactoryMapRequest
{
    /// <summary>The factory this map's drawing is for.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The map drawing's natural width in CSS pixels, the canvas's own width.</summary>
    public double Width { get; set; }

    /// <summary>The map drawing's natural height in CSS pixels, the canvas's own height.</summary>
    public double Height { get; set; }

    /// <summary>A one-line title, the factory, shown only as a legacy row's stored title.</summary>
    public string Title { get; set; } = "";

    /// <summary>The panel's one-line label for the connect-failure path, for example "Displaying a saved event map.".</summary>
    public string Source { get; set; } = "";

    /// <summary>The table's current nodes, compute nodes, managed resources and idle resources.</summary>
    public List<FactoryMapNodeRequest> Nodes { get; set; } = new();

    /// <summary>The table's selected positioned edges, chain and distribution both.</summary>
    public List<FactoryMapEdgeRequest> Edges { get; set; } = new();
}

/// <summary>
/// One selected edge's stored value, including a first edit's unset-point form.
/// </summary>
public sealed class FactoryMapEdgeRequest
{
    /// <summary>The tail node's id: operation name, resource name, watch name or external system.</summary>
    public string From { get; set; } = "";

    /// <summary>The head node's id: operation name, resource name or external system.</summary>
    public string To { get; set; } = "";

    /// <summary>The edge's kind, chain or distribution.</summary>
    public string Kind { get; set; } = "chain";

    /// <summary>The edge's label: its prep name on a chain edge, empty on a distribution edge.</summary>
    public string Label { get; set; } = "";

    /// <summary>Whether the row was enabled; a disabled edge drives nothing but is still drawable.</summary>
    public bool Enabled { get; set; } = true;

    /// <summary>The row's result line when it has one.</summary>
    public string? Result { get; set; }

    /// <summary>Zero or more internal bends, top first, in canvas pixels.</summary>
    public List<double[]> Points { get; set; } = new();

    /// <summary>The arrow tip in canvas pixels; null when unset.</summary>
    public double[]? Tip { get; set; }

    /// <summary>The label's own horizontal position; null when unset.</summary>
    public double? LabelX { get; set; }

    /// <summary>The label's own vertical position; null when unset.</summary>
    public double? LabelY { get; set; }
}

/// <summary>
/// One labelled row of the table's spec text.
/// </summary>
public sealed class FactoryMapSpecRow
{
    /// <summary>The row's label, shown grey on its left.</summary>
    public string Label { get; set; } = "";

    /// <summary>The row's text, shown on its right, wrapping onto further lines when it does not fit.</summary>
    public string Text { get; set; } = "";
}

/// <summary>
/// The authenticated draw map's publish answer: what was stored and when.
/// </summary>
public sealed class PublishFactoryMapResponse
{
    /// <summary>The factory the stored map belongs to.</summary>
    public string Factory { get; set; } = "";

    /// <summary>How many nodes the stored map carries.</summary>
    public int Nodes { get; set; }

    /// <summary>How many positioned edges the stored map carries.</summary>
    public int Edges { get; set; }

    /// <summary>When the map was saved.</summary>
    public DateTime PublishedUtc { get; set; }
}

/// <summary>One node of a factory table.</summary>
public sealed class FactoryMapNodeRequest { }
