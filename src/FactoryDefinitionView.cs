using System.Text.Json;

namespace CcDirector.Gateway.Contracts;

/// <summary>One waiting item as the page shows it.</summary>
public sealed class FactoryWaitingItemDto
{
    /// <summary>The item's id.</summary>
    public Guid Id { get; set; }

    /// <summary>The word the status line shows.</summary>
    public string Word { get; set; } = "";

    /// <summary>The card's tone.</summary>
    public string Tone { get; set; } = "amber";

    /// <summary>The card's title.</summary>
    public string? Subject { get; set; }

    /// <summary>The factory's title.</summary>
    public string FactoryTitle { get; set; } = "";

    /// <summary>The assignment's session id, when known.</summary>
    public string? SessionId { get; set; }

    /// <summary>
    /// The session's readable label.
    /// </summary>
    public string? SessionLabel { get; set; }

    /// <summary>What is waiting.</summary>
    public string What { get; set; } = "";

    /// <summary>Who it is waiting on or came from.</summary>
    public string By { get; set; } = "";

    /// <summary>The label of the button that marks the item handled.</summary>
    public string? HandledLabel { get; set; }

    /// <summary>That button's label while it is busy.</summary>
    public string? HandledBusyLabel { get; set; }

    /// <summary>The deliverable's link.</summary>
    public string? Link { get; set; }

    /// <summary>The link's label.</summary>
    public string? LinkLabel { get; set; }
}

/// <summary>The report page's whole view.</summary>
public sealed class FactoryReportViewDto
{
    /// <summary>The window the report covers.</summary>
    public FactoryWindowDto Window { get; set; } = new();

    /// <summary>The report's filters.</summary>
    public FactoryFiltersDto Filters { get; set; } = new();

    /// <summary>The total row.</summary>
    public FactoryReportRowDto? Total { get; set; }

    /// <summary>The table's title.</summary>
    public string TableTitle { get; set; } = "";

    /// <summary>The table's head cells.</summary>
    public List<string> Columns { get; set; } = [];

    /// <summary>The words an empty table shows.</summary>
    public string? EmptyText { get; set; }

    /// <summary>The rows.</summary>
    public List<FactoryReportRowDto> Rows { get; set; } = [];

    /// <summary>The words shown when the rows were truncated.</summary>
    public string? TruncatedText { get; set; }

    /// <summary>Problems met while reading the log.</summary>
    public List<string> Faults { get; set; } = [];

    /// <summary>The CSV export's href.</summary>
    public string CsvHref { get; set; } = "";

    /// <summary>The save button's label.</summary>
    public string SaveLabel { get; set; } = "";

    /// <summary>The saved reports' heading.</summary>
    public string SavedTitle { get; set; } = "";

    /// <summary>The words shown when there are no saved reports.</summary>
    public string? SavedEmptyText { get; set; }

    /// <summary>The saved reports.</summary>
    public List<SavedFactoryReportDto> Saved { get; set; } = [];

    /// <summary>The name of the saved report that is open, if any.</summary>
    public string? OpenedReportName { get; set; }
}

/// <summary>The request that saves a report's settings under a name.</summary>
public sealed class SaveFactoryReportRequest
{
    /// <summary>The report's name.</summary>
    public string? Name { get; set; }

    /// <summary>The factory.</summary>
    public string? Factory { get; set; }

    /// <summary>The agent filter value.</summary>
    public string? Agent { get; set; }

    /// <summary>The outcome filter value.</summary>
    public string? Outcome { get; set; }

    /// <summary>The window's key.</summary>
    public string? Window { get; set; }

    /// <summary>The window's lower bound.</summary>
    public DateTime? FromUtc { get; set; }

    /// <summary>The window's upper bound.</summary>
    public DateTime? ToUtc { get; set; }
}

/// <summary>One row of a factory report.</summary>
public sealed class FactoryReportRowDto { }

/// <summary>One saved factory report.</summary>
public sealed class SavedFactoryReportDto { }
