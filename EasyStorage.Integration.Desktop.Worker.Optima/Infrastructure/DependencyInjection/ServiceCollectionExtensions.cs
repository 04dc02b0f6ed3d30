/*
 * Registers the worker's services: logging, a generic logger wrapper, a single engine-session
 * factory, and the database, export and state-update services for sales, purchases, products and
 * product sets. The scoped services get new instances in each HTTP request's scope, so one
 * request's work is kept apart from another's. The routes in Program resolve them either by
 * interface or, where no interface is registered, by the concrete class.
 */
using EasyStorage.Common.Infrastructure.Logger;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Administration.Dictionary.ES.Services;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Configuration;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Db;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Update;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Db;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Update;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Db;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Services.Db;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Services.Export;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.DependencyInjection;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers every service of the worker; the settings of each job come with its request, so
    /// none of them holds state.
    /// </summary>
    public static IServiceCollection AddOptimaWorkerServices(this IServiceCollection services)
    {
        // Provides the ILogger<T> that LoggerService<T> is built from.
        services.AddLogging();
        // An open generic registration, so ILoggerService<X> for any X resolves to
        // LoggerService<X>.
        services.AddSingleton(typeof(ILoggerService<>), typeof(LoggerService<>));
        // One instance is shared by every request for the whole life of the process.
        services.AddSingleton<OptimaApplicationInstanceServiceFactory>();
        services.AddScoped<ICheckConnectionService, CheckConnectionService>();
        services.AddScoped<IOptimaESActionDictionaryService, OptimaESActionDictionaryService>();
        // This is registered by its class alone, so the /stock route has to ask for
        // ProductDbService itself.
        services.AddScoped<ProductDbService>();
        services.AddScoped<ProductSetDbService>();
        services.AddScoped<SaleDbService>();
        services.AddScoped<PurchaseDbService>();
        services.AddScoped<ISaleExportService, SaleExportService>();
        services.AddScoped<IUpdateSaleStateService, UpdateSaleStateService>();
        services.AddScoped<IPurchaseExportService, PurchaseExportService>();
        services.AddScoped<IUpdatePurchaseStateService, UpdatePurchaseStateService>();
        // This is registered by its class, matching the /products/export route's parameter type.
        services.AddScoped<ProductExportService>();
        services.AddScoped<ProductSetExportService>();
        // Returning the same collection lets calls be chained.
        return services;
    }
}
