/*
 * Hosts the worker as a minimal web API. Configuration, services and the JSON converter must be
 * set before Build, and routes are mapped afterwards. Each route binds the request body to a
 * settings class or to one of the records declared here. It takes its service from that request's
 * scope, and the framework writes the result as JSON.
 */
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration.Optima;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Purchase.Purchase.Optima;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Configuration;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.DependencyInjection;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Json;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Configuration;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Update;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Update;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Db;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Services.Export;

// The worker's start: the settings file beside the program (Urls, logging), the services, and one
// POST route per job, JSON in and JSON out.
var builder = WebApplication.CreateBuilder(args);
// The file is read from the program's directory rather than the working directory. Because it is
// not optional, startup fails if the file is missing.
builder.Configuration.AddJsonFile(Path.Combine(AppContext.BaseDirectory, ConfigurationConsts.SettingsFileName), optional: false);
// Registers every service the routes below resolve.
builder.Services.AddOptimaWorkerServices();
// Route results that contain interface-typed values, such as IImportEntity or IProductImport, are
// written with $type and with every field of their runtime type.
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.Converters.Add(new RuntimeTypeJsonConverterFactory()));

// After Build the service collection can no longer change.
var app = builder.Build();

app.MapPost("/connection/check", (CheckOptimaConnectionSettings settings, ICheckConnectionService service)
    => service.CheckConnection(settings));
// Export, reference and state-update jobs each get their whole settings object in the body.
app.MapPost("/sales/export", (OptimaGetSalesForExportSettings settings, ISaleExportService service)
    => service.ExportSalesStockItems(settings));
app.MapPost("/sales/reference", (OptimaGetSaleReferenceSettings settings, ISaleExportService service)
    => service.GetSaleReference(settings));
app.MapPost("/sales/state", (OptimaUpdateSaleStateSettings settings, IUpdateSaleStateService service)
    => service.UpdateStateFromSql(settings));
app.MapPost("/purchases/export", (OptimaGetPurchasesForExportSettings settings, IPurchaseExportService service)
    => service.ExportPurchasesProducts(settings));
app.MapPost("/purchases/state", (OptimaUpdatePurchaseStateSettings settings, IUpdatePurchaseStateService service)
    => service.UpdateStateFromSql(settings));
// The record's fields are passed by position, so they must stay in the order of ExportProducts'
// parameters.
app.MapPost("/products/export", (ExportProductsRequest request, ProductExportService service)
    => service.ExportProducts(request.ConnectionString, request.PageNumber, request.PageSize, request.LastImportedProductId,
        request.WmsProductSetAsProductAttributeName, request.WmsProductSetAsProductAttributeValue, request.ExactProductIds));
// WmsProductSetAsProduct values and ExactProductSetId may be null here, unlike in the product
// request.
app.MapPost("/product-sets/export", (ExportProductSetsRequest request, ProductSetExportService service)
    => service.ExportProductSets(request.ConnectionString, request.PageNumber, request.PageSize, request.LastImportedProductSetId,
        request.WmsProductSetAsProductAttributeName, request.WmsProductSetAsProductAttributeValue, request.ExactProductSetId));
// ProductDbService is injected as the concrete class because no interface is registered for it.
app.MapPost("/stock", (GetStockInventoryRequest request, ProductDbService service)
    => service.GetStockInventory(request.ConnectionString, request.ProductsIds));

// Blocks and serves requests until the host shuts down.
app.Run();

/// <summary>
/// The parameters of ProductExportService.ExportProducts by name.
/// </summary>
public record ExportProductsRequest(string ConnectionString, int PageNumber, int PageSize, int LastImportedProductId,
    string WmsProductSetAsProductAttributeName, string WmsProductSetAsProductAttributeValue, List<int> ExactProductIds);

/// <summary>
/// The parameters of ProductSetExportService.ExportProductSets by name.
/// </summary>
public record ExportProductSetsRequest(string ConnectionString, int PageNumber, int PageSize, int LastImportedProductSetId,
    string? WmsProductSetAsProductAttributeName, string? WmsProductSetAsProductAttributeValue, int? ExactProductSetId);

/// <summary>
/// The parameters of ProductDbService.GetStockInventory by name.
/// </summary>
public record GetStockInventoryRequest(string ConnectionString, List<int> ProductsIds);

public partial class Program
{
}
