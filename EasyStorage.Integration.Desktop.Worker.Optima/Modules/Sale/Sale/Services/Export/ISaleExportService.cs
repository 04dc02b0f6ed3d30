/*
 * Declares two asynchronous sale calls: one exports stock items as import entities with sale
 * references, and the other returns one sale reference as a string.
 */
using EasyStorage.Integration.Common.Modules.Sale.Sale;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Export;

public interface ISaleExportService
{
    Task<List<IImportEntity<SaleImportEntityReference>>> ExportSalesStockItems(
        OptimaGetSalesForExportSettings settings);
    Task<string> GetSaleReference(OptimaGetSaleReferenceSettings settings);
}
