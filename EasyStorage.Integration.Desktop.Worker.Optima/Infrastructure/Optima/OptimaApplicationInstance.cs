using System.Reflection;
using System.Runtime.InteropServices;
using EasyStorage.Common.Infrastructure.Logger;
using MelnoRio;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Optima;

/// <summary>
/// One login to the Optima engine: each DoAction creates the engine's application object, locks
/// it, logs in with the company, operator and password, runs the action and unlocks it again.
/// </summary>
public class OptimaApplicationInstance
{
    public const string ApplicationProgId = "MelnoRio.Application";

    private readonly string _optimaCompanyName;
    private readonly string _optimaLogin;
    private readonly string _optimaPassword;
    private readonly ILoggerService<OptimaApplicationInstance> _loggerService;

    public OptimaApplicationInstance(string optimaCompanyName, string optimaLogin, string optimaPassword,
        ILoggerService<OptimaApplicationInstance> loggerService)
    {
        _optimaCompanyName = optimaCompanyName;
        _optimaLogin = optimaLogin;
        _optimaPassword = optimaPassword;
        _loggerService = loggerService;
    }

    /// <summary>
    /// Throws what the engine throws (a COMException for a refused login), after logging it.
    /// </summary>
    public void DoAction(Action<ILogin> action)
    {
        try
        {
            var application = CreateApplication();
            application.LockApp();
            try
            {
                var login = application.Login(_optimaLogin, _optimaPassword, _optimaCompanyName);
                _loggerService.LogInformation($"Logged in to Optima company {_optimaCompanyName} as {_optimaLogin}.");
                action(login);
            }
            finally
            {
                application.UnlockApp();
            }
        }
        catch (Exception ex)
        {
            _loggerService.LogError(ex, $"Optima action in company {_optimaCompanyName} as {_optimaLogin} failed.");
            throw;
        }
    }

    /// <summary>
    /// The COM class registered under the ProgID; where COM has none (as on Linux), a loaded .NET
    /// class carrying that ProgID, as a registered managed COM server would be.
    /// </summary>
    private static IApplication CreateApplication()
    {
        Type? type = null;
        if (OperatingSystem.IsWindows())
            type = Type.GetTypeFromProgID(ApplicationProgId);
        type ??= AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(GetLoadableTypes)
            .FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == ApplicationProgId)
            ?? throw new COMException($"No class is registered for {ApplicationProgId}.");
        return (IApplication)Activator.CreateInstance(type)!;
    }

    private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
    {
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
            return ex.Types.OfType<Type>();
        }
    }
}
