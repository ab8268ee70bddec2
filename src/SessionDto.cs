namespace CcDirector.Gateway.Contracts;

/// <summary>One session, as the gateway lists it.</summary>
public sealed class SessionDto
{
    public string? FactoryStation { get; set; }
}
