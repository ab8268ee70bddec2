/*
 * Request carrying one nullable Path string, which stays null until set.
 */
namespace CcDirector.Gateway.Contracts;

public sealed class HandoverContentRequest
{
    public string? Path { get; set; }
}
