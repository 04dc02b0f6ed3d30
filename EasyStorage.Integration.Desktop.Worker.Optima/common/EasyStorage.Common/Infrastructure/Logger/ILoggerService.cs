namespace EasyStorage.Common.Infrastructure.Logger;

/// <summary>
/// Logging for one class, named after T.
/// </summary>
public interface ILoggerService<T>
{
    void LogInformation(string message);
    void LogError(Exception exception, string message);
}
