// Runs the stand-in for the app's backend server and the Facebook graph API alone:
// dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080   (that URL is the default)
using CyviRio.Stubs;

var i = Array.IndexOf(args, "--urls");
var url = i >= 0 && i + 1 < args.Length ? args[i + 1]
    : args.FirstOrDefault(a => a.StartsWith("--urls="))?["--urls=".Length..] ?? "http://127.0.0.1:5080";
await using var server = await BackendServer.StartAsync(url);
Console.WriteLine($"Listening on {server.Url} (graph API at {server.Url}/v2.10); Ctrl+C stops it.");
await server.WaitForShutdownAsync();
