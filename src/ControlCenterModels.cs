/*
 * Immutable records for pairing with a room agent by PIN and controller name, and for reporting
 * pairing or command outcomes.
 */
using System.Text.Json.Serialization;

namespace EventLiveCaptions.ControlCenter.Models;

public sealed record RoomAgentPairingRequest(
    string Pin,
    string ControllerName);

public sealed record RoomAgentPairingResult(
    bool Success,
    string Message,
    string? AccessToken,
    RoomAgentSnapshot? Snapshot);

/// <summary>
/// Snapshot defaults to null, so callers can build a result from just the success flag and message.
/// </summary>
public sealed record RoomAgentCommandResult(
    bool Success,
    string Message,
    RoomAgentSnapshot? Snapshot = null);
