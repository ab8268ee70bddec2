using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>State of the restart signal.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum RestartSignalState
{
    /// <summary>
    /// Written by name. NotListening and NotObservable are separate states.
    /// </summary>
    NotDeclared,
    Listening,
    NotListening,
    NotObservable,
}

/// <summary>Whether a restart can happen.</summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum RestartVerdict
{
    /// <summary>
    /// Unknown is its own verdict and is not read as CannotRestart.
    /// </summary>
    CanRestart,
    CannotRestart,
    Unknown,
}
