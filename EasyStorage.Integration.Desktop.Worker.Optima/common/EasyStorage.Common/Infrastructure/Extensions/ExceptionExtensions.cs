namespace EasyStorage.Common.Infrastructure.Extensions;

public static class ExceptionExtensions
{
    /// <summary>
    /// The messages of the exception and of its inner exceptions, outermost first, joined by
    /// " ---> ", as the text a client is shown.
    /// </summary>
    public static string FormatExceptionForClient(this Exception exception)
    {
        var messages = new List<string>();
        for (var current = exception; current != null; current = current.InnerException)
            messages.Add(current.Message);
        return string.Join(" ---> ", messages);
    }
}
