/*
 * Forwards messages to the container's ILogger<T>. Each message is passed as the value of a single
 * {Message} placeholder, so any braces in the text are not read as template holes.
 */
using Microsoft.Extensions.Logging;

namespace EasyStorage.Common.Infrastructure.Logger;

/// <summary>
/// Writes through Microsoft.Extensions.Logging under the category of T.
/// </summary>
public class LoggerService<T> : ILoggerService<T>
{
    private readonly ILogger<T> _logger;

    public LoggerService(ILogger<T> logger)
    {
        _logger = logger;
    }

    public void LogInformation(string message) => _logger.LogInformation("{Message}", message);

    public void LogError(Exception exception, string message) => _logger.LogError(exception, "{Message}", message);
}
