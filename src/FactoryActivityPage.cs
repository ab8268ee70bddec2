namespace CcDirector.Gateway.Contracts;

/// <summary>
/// A bounded page of the factory's activity log.
/// </summary>
public sealed class FactoryActivityPage
{
    /// <summary>The requested zero-based row offset.</summary>
    public int Offset { get; set; }

    /// <summary>The requested maximum row count.</summary>
    public int Limit { get; set; }

    /// <summary>Whether another page exists after this page.</summary>
    public bool HasMore { get; set; }

    /// <summary>The rows of this page.</summary>
    public List<FactoryActivityDto> Rows { get; set; } = [];
}

/// <summary>One row of the factory's activity log.</summary>
public sealed class FactoryActivityDto { }
