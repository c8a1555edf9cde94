/*
 * Checks that the Models records read from and write to JSON with web defaults, which use
 * camelCase names and case-insensitive matching. The shared JSON constants feed both the
 * single-type facts and the theory. Place reads floor and track through dynamic binding, so one
 * theory covers three record types.
 */
using System.Text.Json;
using EventLiveCaptions.ControlCenter.Models;
using Xunit;

public class RecordJsonTests
{
    const string Health = """{"ok":true,"agentId":"a1","roomName":"A1","ipAddress":"127.0.0.1","ipAddresses":["127.0.0.1"],"port":5080,"pairingActive":true}""";
    const string Snapshot = """{"roomName":"A1","isCaptioning":true,"capturedAt":"2026-12-14T09:30:00+02:00"}""";
    const string Announcement = """{"messageType":"announce","agentId":"a1","ipAddresses":["127.0.0.1","::1"],"port":5080}""";

    static T Read<T>(string json) => JsonSerializer.Deserialize<T>(json, JsonSerializerOptions.Web)!;

    [Fact]
    public void HealthReportReadsFromAgentJson()
    {
        var health = Read<RoomAgentHealth>(Health);
        Assert.True(health.Ok && health.PairingActive);
        Assert.Equal(("a1", "A1", "127.0.0.1", 5080), (health.AgentId, health.RoomName, health.IpAddress, health.Port));
    }

    [Fact]
    public void SnapshotKeepsCapturedAtOffset()
    {
        var snapshot = Read<RoomAgentSnapshot>(Snapshot);
        // A two-hour Offset shows that the +02:00 from the input survives parsing rather than
        // being converted to UTC.
        Assert.Equal(TimeSpan.FromHours(2), snapshot.CapturedAt.Offset);
        Assert.Contains("\"capturedAt\":\"2026-12-14T09:30:00+02:00\"", JsonSerializer.Serialize(snapshot, JsonSerializerOptions.Web));
    }

    [Fact]
    public void PairingRequestAndResultTravelAsJson()
    {
        Assert.Equal("""{"pin":"1234","controllerName":"Desk"}""", JsonSerializer.Serialize(new RoomAgentPairingRequest("1234", "Desk"), JsonSerializerOptions.Web));
        var result = Read<RoomAgentPairingResult>($$"""{"success":true,"message":"Paired","accessToken":"t1","snapshot":{{Snapshot}}}""");
        Assert.Equal(("t1", "A1"), (result.AccessToken, result.Snapshot?.RoomName));
        // Record equality compares member values, so this proves that a serialize-then-read round
        // trip reproduces the result, nested snapshot included.
        Assert.Equal(result, Read<RoomAgentPairingResult>(JsonSerializer.Serialize(result, JsonSerializerOptions.Web)));
    }

    [Fact]
    public void CommandResultWithoutSnapshotHasNullSnapshot()
    {
        Assert.Null(new RoomAgentCommandResult(true, "Started").Snapshot);
        Assert.Null(Read<RoomAgentCommandResult>("""{"success":true,"message":"Started"}""").Snapshot);
    }

    [Fact]
    public void AnnouncementKeepsEveryIpAddress()
    {
        Assert.Equal(new[] { "127.0.0.1", "::1" }, Read<RoomAgentDiscoveryAnnouncement>(Announcement).IpAddresses);
    }

    [Theory]
    [InlineData(typeof(RoomAgentHealth), Health)]
    [InlineData(typeof(RoomAgentSnapshot), Snapshot)]
    [InlineData(typeof(RoomAgentDiscoveryAnnouncement), Announcement)]
    public void FloorAndTrackReadEmptyWhenOmittedAndKeepSentValues(Type type, string json)
    {
        // Omitted floor and track fields must come back as empty strings, not null.
        Assert.Equal(["", ""], Place(type, json));
        // json[..^1] drops the closing brace, so the two properties land inside the same object,
        // e.g.
        // ..."capturedAt":"2026-12-14T09:30:00+02:00","floorName":"F2","sessionTrack":"Keynote"}.
        Assert.Equal(["F2", "Keynote"], Place(type, json[..^1] + ""","floorName":"F2","sessionTrack":"Keynote"}"""));
    }

    static string[] Place(Type type, string json)
    {
        // dynamic resolves FloorName and SessionTrack at run time on whatever record type was
        // deserialized; a type without them throws a RuntimeBinderException.
        dynamic record = JsonSerializer.Deserialize(json, type, JsonSerializerOptions.Web)!;
        return [record.FloorName, record.SessionTrack];
    }
}
