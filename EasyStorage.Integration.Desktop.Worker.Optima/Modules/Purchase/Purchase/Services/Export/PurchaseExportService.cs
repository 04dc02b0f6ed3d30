/*
 * Turns purchase documents read through PurchaseDbService into import entities, one entry per
 * document group. A single database call returns flat line rows and a separate set of attribute
 * rows. The line rows are grouped by their document-level fields, and each group becomes one
 * purchase. The purchase's description is built from its external number (FZ only) and its
 * matching attribute values, and each line becomes a stock item chosen by its stock type. A
 * failure while building one group yields an error entity for that document, and the remaining
 * documents are still returned.
 */
using EasyStorage.Common.Infrastructure.Extensions;
using EasyStorage.Integration.Common.Modules.Purchase.Purchase;
using EasyStorage.Integration.Common.Modules.Purchase.Supplier;
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Common.Modules.Warehouse.Warehouse;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Purchase.Purchase.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Models;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Db;
using System.Text;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Export;

public class PurchaseExportService : IPurchaseExportService
{
    private readonly PurchaseDbService _purchaseDbService;

    public PurchaseExportService(PurchaseDbService purchaseDbService)
    {
        _purchaseDbService = purchaseDbService;
    }

    public async Task<List<IImportEntity<PurchaseImportEntityReference>>> ExportPurchasesProducts(
        OptimaGetPurchasesForExportSettings settings)
    {
        // The settings choose which document types (PZ, PW/PWP, FZ, MM) are read, which attribute
        // names supply comment text, and cap the number of results. The attributes come back as a
        // second list matched to documents by Gid.
        var (purchaseItems, attributes) = await _purchaseDbService.GetWithStockItems(
            settings.ConnectionString,
            settings.CommentAttributeNames,
            settings.ExportPz,
            settings.ExportPwPwp,
            settings.ExportFz,
            settings.ExportMm,
            settings.WmsActionText,
            settings.SendToWmsText,
            settings.WmsProductSetAsProductAttributeName,
            settings.WmsProductSetAsProductAttributeValue,
            settings.MaxResults);

        // Grouping uses every header field, not Gid alone. If two rows of one Gid differ in any of
        // these fields, such as the warehouse, they form separate entities that share the same
        // reference.
        return purchaseItems
            .GroupBy(p => new
                {
                    p.Gid,
                    p.DocumentNumber,
                    p.SupplierId,
                    p.SupplierCode,
                    p.SupplierName,
                    p.WarehouseSymbol,
                    p.WarehouseName,
                    p.DocumentType,
                    p.ExternalDocumentNumber
                })
            .ToList().Select(p =>
            {
                // Each group is built in its own try block, so an exception affects only that
                // document's entry in the returned list.
                try
                {
                    var descriptionBuilder = new StringBuilder();

                    // Only FZ documents start the description with their external document number.
                    // For other types, the description begins with the space appended before the
                    // attribute text.
                    if (p.Key.DocumentType == DocumentTypeEnum.FZ)
                        descriptionBuilder.Append(p.Key.ExternalDocumentNumber);

                    // Keeps only the attribute rows whose Gid equals this document's Gid and joins
                    // their values. If attributes were null, Where would throw and the catch below
                    // would turn the document into an error entity.
                    var attributesValue = attributes!.Where(a => a.Gid == p.Key.Gid).Select(a => a.AttributeValue)
                        .JoinByCommaIfNotNull();
                    if (!string.IsNullOrEmpty(attributesValue))
                        descriptionBuilder.Append(' ').Append(attributesValue);

                    // The reference is the Gid as a string plus the document number. The catch
                    // rebuilds the same pair so an error maps back to its document.
                    var reference = new PurchaseImportEntityReference(p.Key.Gid.ToString(), p.Key.DocumentNumber);

                    // The supplier name falls back to the supplier code when null, and the country
                    // is fixed to "PL". Each line maps by stock type: Product to a product import,
                    // ProductSet to a set import, and any other value to an unknown stock item.
                    // The (int) cast drops any fractional part of the quantity, so 2.5 becomes 2.
                    return (IImportEntity<PurchaseImportEntityReference>)new ImportEntity<PurchaseImportEntityReference,
                        IPurchaseImport>(
                        reference,
                        new PurchaseImport(
                            reference,
                            p.Key.DocumentNumber,
                            descriptionBuilder.ToString(),
                            p.Key.SupplierId.ToString(),
                            new SupplierImport(
                                p.Key.SupplierId.ToString(),
                                p.Key.SupplierName ?? p.Key.SupplierCode,
                                "PL"
                            ),
                            [
                                new WarehouseImport(
                                    p.Key.WarehouseSymbol.ToString(),
                                    p.Key.WarehouseName)
                            ],
                            p.Select<PurchaseWithStockItemDbModel, IPurchaseStockItemImport>(pr =>
                                    pr.StockType == StockImportEntityTypeEnum.Product
                                    ? new PurchaseProductImport(
                                        pr.ProductGid.ToString(),
                                        pr.MainBarcode,
                                        pr.ProductCode,
                                        (int)pr.Quantity,
                                        null)
                                    : pr.StockType == StockImportEntityTypeEnum.ProductSet
                                        ? new PurchaseProductSetImport(
                                            pr.ProductGid.ToString(),
                                            pr.MainBarcode,
                                            pr.ProductCode,
                                            (int)pr.Quantity,
                                            null)
                                        : new PurchaseUnknownStockItemImport(
                                            pr.ProductGid.ToString(),
                                            pr.MainBarcode,
                                            pr.ProductCode,
                                            (int)pr.Quantity,
                                            null)
                            ).ToList()
                        ));
                }
                catch (Exception e)
                {
                    // The error entity carries the caught exception alongside the document's
                    // reference.
                    return new ImportEntityError<PurchaseImportEntityReference, IPurchaseImport>(
                        new PurchaseImportEntityReference(p.Key.Gid.ToString(), p.Key.DocumentNumber), e);
                }
            }).ToList();
    }
}
