/*
 * Request body with one nullable Repo string, which stays null until set.
 */
namespace CcDirector.Gateway.Contracts;

public sealed class ClaudeSessionsRequest
{
    public string? Repo { get; set; }
}
