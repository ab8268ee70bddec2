/*
 * Checks how ConnectionChoiceDto.For turns connection-mode tokens and an agent name into the
 * choices offered: their order, labels and descriptions, and which one is the default.
 */
using CcDirector.Gateway.Contracts;

namespace CcDirector.Gateway.Contracts.Tests;

public class ConnectionChoiceTests
{
    [Fact]
    public void FoldsModesInHolderOrder()
    {
        var choices = ConnectionChoiceDto.For(["structured", "terminal", "directPipe"], "Scout");

        Assert.Equal(["structured", "terminal", "directPipe"], choices.Select(c => c.Mode));
        Assert.Equal(["Structured", "Terminal", "Direct pipe"], choices.Select(c => c.Label));
        Assert.All(choices, c => Assert.Contains("Scout", c.Description));
        // With no default given, terminal is the only default; the third argument moves it, as the
        // next call shows.
        Assert.Equal(["terminal"], choices.Where(c => c.IsDefault).Select(c => c.Mode));

        var structured = ConnectionChoiceDto.For(["structured", "terminal", "directPipe"], "Scout", "structured");
        Assert.Equal(["structured"], structured.Where(c => c.IsDefault).Select(c => c.Mode));
    }

    [Fact]
    public void BlankAgentAndUnknownToken()
    {
        Assert.All(ConnectionChoiceDto.For(["terminal", "structured", "directPipe"], "  "),
            c => Assert.StartsWith("Your agent ", c.Description));
        Assert.StartsWith("Your agent ", ConnectionChoiceDto.For(["terminal"], null)[0].Description);

        // A token the fold does not know is shown as itself, with no description.
        var fax = Assert.Single(ConnectionChoiceDto.For(["fax"], "Scout"));
        Assert.Equal("fax", fax.Label);
        Assert.Null(fax.Description);
    }
}
