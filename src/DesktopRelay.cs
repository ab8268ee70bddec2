namespace CcDirector.Gateway.Contracts;

/// <summary>Kinds of frame on a desktop relay stream.</summary>
public enum DesktopRelayFrameKind
{
    /// <summary>
    /// This enum has no converter attribute, so System.Text.Json defaults would write it as a
    /// number. Inserting or reordering members would shift the values.
    /// </summary>
    Head,
    Data,
    Credit,
    Closed,
    Cancel,
}

/// <summary>How a desktop relay stream is carried.</summary>
public enum DesktopRelayMode
{
    /// <summary>
    /// No converter here either, so the default is numeric. Append new modes at the end.
    /// </summary>
    Http,
    WebSocket,
}

/// <summary>Names used to open a desktop relay stream.</summary>
public static class DesktopRelayProtocol
{
    /// <summary>
    /// The verb is kebab-case and the hub method is PascalCase. Each must match its receiving side
    /// exactly.
    /// </summary>
    public const string OpenVerb = "open-desktop-stream";
    public const string HubMethod = "DesktopRelay";
}
