/*
 * Deserializes standard-input JSON into the Models type named by the first argument, using web
 * naming defaults, and prints the record.
 */
using System.Text.Json;
using EventLiveCaptions.ControlCenter.Models;

var name = args.FirstOrDefault();
var type = typeof(RoomAgentHealth).Assembly.GetType($"{typeof(RoomAgentHealth).Namespace}.{name}");
if (type is null)
{
    Console.WriteLine($"No Models record named '{name}'");
    return 1;
}
Console.WriteLine(JsonSerializer.Deserialize(Console.In.ReadToEnd(), type, JsonSerializerOptions.Web));
return 0;
