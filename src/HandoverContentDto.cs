/*
 * Pairs a path with its text content, and both start as empty strings.
 */
namespace CcDirector.Gateway.Contracts;

public sealed class HandoverContentDto
{
    public string Path { get; set; } = "";

    public string Content { get; set; } = "";
}
