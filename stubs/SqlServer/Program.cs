// Starts the SQL Server stand-in: dotnet run --project stubs/SqlServer -- --port 14330 --data <folder>
using SqlServer.StandIn;

// Default port is 14330, not SQL Server's usual 1433.
var port = 14330;
var data = Directory.GetCurrentDirectory();
for (var i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--data") data = Path.GetFullPath(args[i + 1]);
}

using var server = new TdsServer(data, port);
server.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1,{server.Port}, databases in {data}");
var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.TrySetResult();
await stop.Task;
