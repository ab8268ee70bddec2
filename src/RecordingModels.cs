using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>Lightweight per-recording summary used in recording listings.</summary>
public sealed record RecordingListItem(
    string RecordingId,
    string? Title,
    string? StartedAt,
    string State,
    int Segments,
    long DurationMs,
    bool HasTranscript,
    string? TranscriptPath,
    bool InVault,
    string? Subtitle = null,
    string? Summary = null);

/// <summary>Request body for updating a recording's metadata.</summary>
public sealed record RecordingMetaUpdate(string? Title, string? Subtitle, string? Summary);

/// <summary>Request body for registering a recording.</summary>
public sealed record RecordingRegisterRequest(
    string RecordingId,
    string? Title,
    string DeviceId,
    string StartedAt,
    string Codec,
    int SampleRateHz,
    int Channels);

/// <summary>Describes a recording with its chunks and notes.</summary>
public sealed record RecordingManifest(
    string RecordingId,
    string? Title,
    string DeviceId,
    string StartedAt,
    string? EndedAt,
    int SampleRateHz,
    int Channels,
    string Codec,
    List<RecordingChunkInfo> Chunks,
    List<RecordingNote> Notes);

/// <summary>One stored chunk of a recording.</summary>
public sealed record RecordingChunkInfo;

/// <summary>One note taken on a recording.</summary>
public sealed record RecordingNote;
