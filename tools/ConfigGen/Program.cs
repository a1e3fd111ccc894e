using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Builds the shipped config table: reads the json form of gamedef.ClientConfig (table name, then
/// "Property": rows) and writes it with protobuf-net, as ConfigLoader reads it.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string dir = args.Length > 0 ? args[0] : "Resources";
        var options = new JsonSerializerOptions
        {
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
        };
        var config = JsonSerializer.Deserialize<gamedef.ClientConfig>(File.ReadAllText(Path.Combine(dir, "ClientConfig.json")), options);
        using (var file = File.Create(Path.Combine(dir, "ClientConfig.bytes")))
            ProtoBuf.Serializer.Serialize(file, config);
        Console.WriteLine("wrote " + Path.Combine(dir, "ClientConfig.bytes"));
        return 0;
    }
}
