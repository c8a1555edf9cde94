/*
 * Declares two immutable record types: one holds a room agent's identity and network details, the
 * other a timestamped view of its captioning, audio and output state.
 */
namespace EventLiveCaptions.ControlCenter.Models;

/// <summary>
/// FloorName and SessionTrack default to empty strings, so callers may omit them; optional
/// parameters must stay after the required ones.
/// </summary>
public sealed record RoomAgentHealth(
    bool Ok,
    string Product,
    string Version,
    string AgentId,
    string MachineId,
    string VenueName,
    string AreaName,
    string RoomName,
    string HostName,
    string IpAddress,
    IReadOnlyList<string> IpAddresses,
    string Endpoint,
    int Port,
    bool PairingActive,
    string FloorName = "",
    string SessionTrack = "");

/// <summary>
/// The snapshot's fields are all values or strings, so two snapshots with equal fields, CapturedAt
/// included, compare equal.
/// </summary>
public sealed record RoomAgentSnapshot(
    string Product,
    string Version,
    string MachineId,
    string VenueName,
    string AreaName,
    string RoomName,
    bool IsCaptioning,
    string SessionStatus,
    string AudioStatus,
    double AudioLevelPercent,
    string AudioPeakDbText,
    string SttStatus,
    string OutputStatus,
    string LicenseStatus,
    string SelectedAudioDevice,
    string SelectedOutputDisplay,
    string LiveText,
    string HistoryText,
    string CudaRuntimeStatus,
    DateTimeOffset CapturedAt,
    string FloorName = "",
    string SessionTrack = "");
