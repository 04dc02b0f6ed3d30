/*
 * Declares one asynchronous export: given Optima purchase export settings, it yields a list of
 * import entities, each carrying a purchase import entity reference.
 */
using EasyStorage.Integration.Common.Modules.Purchase.Purchase;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Purchase.Purchase.Optima;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Export;

public interface IPurchaseExportService
{
    Task<List<IImportEntity<PurchaseImportEntityReference>>> ExportPurchasesProducts(
        OptimaGetPurchasesForExportSettings settings);
}
