namespace CcDirector.Gateway.Contracts;

/// <summary>The stored state of one station check.</summary>
public sealed class FactoryCheckStateDto
{
    /// <summary>The owner's key.</summary>
    public string OwnerKey { get; set; } = "";

    /// <summary>The station.</summary>
    public string Station { get; set; } = "";

    /// <summary>The check's name.</summary>
    public string Name { get; set; } = "";

    /// <summary>The check's path.</summary>
    public string CheckPath { get; set; } = "";

    /// <summary>The stored content.</summary>
    public string Content { get; set; } = "";

    /// <summary>The start position.</summary>
    public int Start { get; set; }

    /// <summary>When the state was written, if known.</summary>
    public DateTime? WrittenUtc { get; set; }

    /// <summary>Who wrote the state.</summary>
    public string? WrittenBy { get; set; }

    /// <summary>The run it belongs to.</summary>
    public string? RunRef { get; set; }

    /// <summary>Whether the state was reset.</summary>
    public bool Reset { get; set; }
}

/// <summary>The check states of a factory.</summary>
public sealed class FactoryCheckStateListResponse
{
    /// <summary>The factory's id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The number of states.</summary>
    public int Count { get; set; }

    /// <summary>The states.</summary>
    public List<FactoryCheckStateDto> States { get; set; } = [];
}

/// <summary>Reset a check state.</summary>
public sealed class ResetFactoryCheckStateRequest
{
    /// <summary>The owner's key of the state to reset.</summary>
    public string? OwnerKey { get; set; }
}
