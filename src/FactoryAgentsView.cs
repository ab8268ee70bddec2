namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The on/off state of a station's factory agents.
/// </summary>
public sealed class FactoryAgentsSwitchDto
{
    /// <summary>Whether the agents are switched on.</summary>
    public bool Enabled { get; set; }

    /// <summary>Why it's off.</summary>
    public string? Reason { get; set; }

    /// <summary>How to switch it back on.</summary>
    public string? HowToStart { get; set; }

    /// <summary>The switch's title.</summary>
    public string? Title { get; set; }

    /// <summary>Where to subscribe for changes of the switch.</summary>
    public string? SubscribeUrl { get; set; }
}

/// <summary>One choice in a dashboard select.</summary>
public sealed class FactoryChoiceDto
{
    /// <summary>The value the select submits.</summary>
    public string Value { get; set; } = "";

    /// <summary>The label the select shows.</summary>
    public string Label { get; set; } = "";
}

/// <summary>The time window a dashboard covers.</summary>
public sealed class FactoryWindowDto
{
    /// <summary>The active window's key.</summary>
    public string Key { get; set; } = "";

    /// <summary>The active window's label.</summary>
    public string Label { get; set; } = "";

    /// <summary>The from moment as the page types it.</summary>
    public string FromLocal { get; set; } = "";

    /// <summary>The to moment as the page types it.</summary>
    public string ToLocal { get; set; } = "";

    /// <summary>The window choices, active one included.</summary>
    public List<FactoryChoiceDto> Choices { get; set; } = [];

    /// <summary>
    /// The resolved lower bound (UTC).
    /// </summary>
    public DateTime FromUtc { get; set; }

    /// <summary>
    /// The resolved upper bound (UTC).
    /// </summary>
    public DateTime ToUtc { get; set; }
}

/// <summary>
/// A counter the dashboard renders as a link or, when there is
/// nowhere to go, as plain text.
/// </summary>
public sealed class FactoryNumberDto
{
    /// <summary>The count as the page shows it.</summary>
    public string Text { get; set; } = "";

    /// <summary>
    /// The counter's tone, <c>neutral</c> by default.
    /// </summary>
    public string Tone { get; set; } = "neutral";

    /// <summary>Where a click goes, or null when there is nowhere.</summary>
    public string? Href { get; set; }

    /// <summary>The link's target.</summary>
    public string? Target { get; set; }

    /// <summary>The outcome the link filters on.</summary>
    public string? Outcome { get; set; }
}

/// <summary>One factory's card in the dashboard.</summary>
public sealed class FactoryCardDto
{
    /// <summary>The factory's id.</summary>
    public string Id { get; set; } = "";

    /// <summary>The factory's title.</summary>
    public string Title { get; set; } = "";

    /// <summary>The status word in the card.</summary>
    public string StatusWord { get; set; } = "";

    /// <summary>The status word's tone.</summary>
    public string StatusTone { get; set; } = "ok";

    /// <summary>The line under the title.</summary>
    public string Subtitle { get; set; } = "";

    /// <summary>The counter row.</summary>
    public List<FactoryNumberDto> Numbers { get; set; } = [];

    /// <summary>Set only when the factory's log rows could not be read.</summary>
    public string? FaultText { get; set; }

    /// <summary>The factory's pause, or null while it runs.</summary>
    public FactoryPauseDto? Pause { get; set; }

    /// <summary>The agent rows under the card.</summary>
    public List<FactoryAgentRowDto> Agents { get; set; } = [];

    /// <summary>
    /// The link to the factory's waiting items.
    /// </summary>
    public string WaitingHref { get; set; } = "";

    /// <summary>
    /// The link to the factory's map.
    /// </summary>
    public string MapHref { get; set; } = "";
}

/// <summary>The factories page's whole view.</summary>
public sealed class FactoriesViewDto
{
    /// <summary>The page title.</summary>
    public string Title { get; set; } = "";

    /// <summary>
    /// The line under the title.
    /// </summary>
    public string Subtitle { get; set; } = "";

    /// <summary>The page's tabs.</summary>
    public List<FactoryTabDto> Tabs { get; set; } = [];

    /// <summary>The window the counters cover.</summary>
    public FactoryWindowDto Window { get; set; } = new();

    /// <summary>The factory cards.</summary>
    public List<FactoryCardDto> Factories { get; set; } = [];

    /// <summary>
    /// Every agent across every factory, as one list.
    /// </summary>
    public List<FactoryAgentRowDto> AllAgents { get; set; } = [];

    /// <summary>The words shown when there is nothing to list.</summary>
    public string? EmptyText { get; set; }
}

/// <summary>A dashboard's filters: their option lists and live values.</summary>
public sealed class FactoryFiltersDto
{
    /// <summary>
    /// The offered factories.
    /// </summary>
    public List<FactoryChoiceDto> FactoryChoices { get; set; } = [];

    /// <summary>
    /// The offered agents.
    /// </summary>
    public List<FactoryChoiceDto> AgentChoices { get; set; } = [];

    /// <summary>The offered outcomes.</summary>
    public List<FactoryChoiceDto> OutcomeChoices { get; set; } = [];

    /// <summary>The live factory value (empty = all factories).</summary>
    public string? Factory { get; set; }

    /// <summary>The live agent value (empty = all).</summary>
    public string? Agent { get; set; }

    /// <summary>The live outcome value (empty = all).</summary>
    public string? Outcome { get; set; }
}

/// <summary>
/// The activity page's view: the filtered rows, the filters, the
/// window, and the page's notes.
/// </summary>
public sealed class FactoryActivityViewDto
{
    /// <summary>The window the rows cover.</summary>
    public FactoryWindowDto Window { get; set; } = new();

    /// <summary>The filters: options and live values.</summary>
    public FactoryFiltersDto Filters { get; set; } = new();

    /// <summary>The page's activity rows.</summary>
    public List<FactoryActivityRowViewDto> Rows { get; set; } = [];

    /// <summary>The words an empty table shows.</summary>
    public string? EmptyText { get; set; }

    /// <summary>The words shown when the rows were truncated.</summary>
    public string? TruncatedText { get; set; }

    /// <summary>
    /// Problems met while reading the log, or empty.
    /// </summary>
    public List<string> Faults { get; set; } = [];

    /// <summary>The page's footnote.</summary>
    public string Footnote { get; set; } = "";

    /// <summary>The CSV export's href.</summary>
    public string CsvHref { get; set; } = "";

    /// <summary>The save button's label.</summary>
    public string SaveLabel { get; set; } = "";
}

/// <summary>One agent row under a factory card.</summary>
public sealed class FactoryAgentRowDto { }
