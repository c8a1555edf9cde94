/*
 * Immutable data record for a discovery announcement, carrying identity, location names, network
 * addresses, endpoint, pairing state and capture time.
 */
namespace EventLiveCaptions.ControlCenter.Models;

/// <summary>
/// FloorName and SessionTrack default to empty strings when omitted; record equality compares
/// IpAddresses by list reference, not by contents.
/// </summary>
public sealed record RoomAgentDiscoveryAnnouncement(
    string MessageType,
    int ProtocolVersion,
    string Product,
    string Version,
    string AgentId,
    string MachineId,
    string RoomName,
    string VenueName,
    string AreaName,
    string HostName,
    string IpAddress,
    IReadOnlyList<string> IpAddresses,
    string HttpEndpoint,
    int Port,
    bool PairingActive,
    DateTimeOffset CapturedAt,
    string FloorName = "",
    string SessionTrack = "");
