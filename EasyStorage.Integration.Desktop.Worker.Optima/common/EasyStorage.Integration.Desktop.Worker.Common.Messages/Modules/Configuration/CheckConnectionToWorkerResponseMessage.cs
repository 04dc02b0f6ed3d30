namespace EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration;

/// <summary>
/// The worker's answer to a connection check: the database and the engine API each with its own
/// result and error text.
/// </summary>
public class CheckConnectionToWorkerResponseMessage
{
    public bool IsAlive { get; set; }
    public bool ApiConnectionSuccess { get; set; }
    public string ApiConnectionExceptionMessage { get; set; }
    public bool DbConnectionSuccess { get; set; }
    public string DbConnectionExceptionMessage { get; set; }
}
