/*
 * Creates OptimaApplicationInstance objects on demand and hands each one the logger injected into
 * this factory.
 */
using EasyStorage.Common.Infrastructure.Logger;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Optima;

public class OptimaApplicationInstanceServiceFactory
{
    private readonly ILoggerService<OptimaApplicationInstance> _loggerService;

    
    public OptimaApplicationInstanceServiceFactory(ILoggerService<OptimaApplicationInstance> loggerService)
    {
        _loggerService = loggerService;
    }
    
    /// <summary>
    /// Returns a fresh instance on every call; nothing is cached or reused, so two calls with the
    /// same arguments yield two separate instances.
    /// </summary>
    public OptimaApplicationInstance GetInstance(string optimaCompanyName, string optimaLogin,
        string optimaPassword)
    {
        return new OptimaApplicationInstance(
            optimaCompanyName, 
            optimaLogin, 
            optimaPassword, 
            _loggerService);
    }
}
