/*
 * Request with one nullable Repo string, which stays null unless set.
 */
namespace CcDirector.Gateway.Contracts;

public sealed class HandoversListRequest
{
    public string? Repo { get; set; }
}
