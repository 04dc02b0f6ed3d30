/*
 * Turns flat sale-document line rows read through SaleDbService into import entities, one per
 * document. ExportSalesStockItems passes its settings to a single database query and gets back
 * line rows plus an attribute list. It then groups the rows by all document, warehouse and
 * customer columns. For each group it builds invoice and shipping customers, the stock items,
 * comments made of related document numbers and attribute values, and a SaleImport wrapped with
 * its reference. GetSaleReference looks up a document id by number and returns it as text.
 */
using EasyStorage.Common.Infrastructure.Extensions;
using EasyStorage.Integration.Common.Modules.Sale.Customer;
using EasyStorage.Integration.Common.Modules.Sale.Sale;
using EasyStorage.Integration.Common.Modules.Warehouse.Warehouse;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Models;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Db;
using System.Text;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Export;

/// <summary>
/// Holds no state beyond the injected database service, so each call reads fresh from the
/// connection given in its settings.
/// </summary>
public class SaleExportService : ISaleExportService
{
    private readonly SaleDbService _saleDbService;

    public SaleExportService(SaleDbService saleDbService)
        => _saleDbService = saleDbService;

    /// <summary>
    /// The grouping key is the whole header, not the id alone. Rows that share a DocumentId but
    /// differ in any header column would therefore yield two entities with the same reference.
    /// </summary>
    public async Task<List<IImportEntity<SaleImportEntityReference>>> ExportSalesStockItems(OptimaGetSalesForExportSettings settings)
    {
        var (saleItems, attributes) = await _saleDbService.GetWithStockItems(
            settings.ConnectionString,
            settings.OptimaConfigurationDatabaseName,
            settings.ExportWz,
            settings.WzOnlyWithSendToEsWmsAttribute,
            settings.WzFromIdWithoutSentToEsWmsAttribute,
            settings.CommentAttributeNames,
            settings.WzWithoutSentToEsWmsAttributeWarehousesReferences,
            settings.ExportRwrws,
            settings.ExportMm,
            settings.ExportRo,
            settings.WmsActionText,
            settings.SendToWmsText,
            settings.WmsProductSetAsProductAttributeName,
            settings.WmsProductSetAsProductAttributeValue,
            settings.MaxResults);

        // Each group is one document with one warehouse and one pair of customers. OrderBy then
        // sorts the groups by ascending DocumentId.
        return saleItems.GroupBy(p => new
        {
            p.DocumentId,
            p.DocumentNumber,
            p.CreateDate,
            p.ResponsiblePerson,
            p.WarehouseSymbol,
            p.WarehouseName,
            p.DocumentType,
            p.InvoiceCustomerCode,
            p.InvoiceCustomerName,
            p.InvoiceCustomerCity,
            p.InvoiceCustomerCountry,
            p.InvoiceCustomerCountryIsoCode,
            p.InvoiceCustomerStreet,
            p.InvoiceCustomerStreetNumber,
            p.InvoiceCustomerPostCode,
            p.InvoiceCustomerTaxId,
            p.ShippingCustomerCode,
            p.ShippingCustomerName,
            p.ShippingCustomerCity,
            p.ShippingCustomerCountry,
            p.ShippingCustomerCountryIsoCode,
            p.ShippingCustomerStreet,
            p.ShippingCustomerStreetNumber,
            p.ShippingCustomerPostCode,
            p.ShippingCustomerTaxId
        }).OrderBy(s => s.Key.DocumentId).Select(p =>
        {
            // The code gets an "I" prefix and the document id as a suffix. For example, code K1 on
            // document 42 gives "I / K1 / 42", so the same code on two documents gives two
            // customers. A null or empty code leaves the code null. The name is passed in three
            // positions.
            var invoiceCustomer = new CustomerImport(
                !string.IsNullOrEmpty(p.Key.InvoiceCustomerCode) ? $"I / {p.Key.InvoiceCustomerCode} / {p.Key.DocumentId}" : null,
                p.Key.InvoiceCustomerName,
                null,
                null,
                null,
                p.Key.InvoiceCustomerName,
                null,
                null,
                p.Key.InvoiceCustomerTaxId,
                p.Key.InvoiceCustomerCountryIsoCode,
                p.Key.InvoiceCustomerCity,
                p.Key.InvoiceCustomerStreet,
                p.Key.InvoiceCustomerPostCode,
                p.Key.InvoiceCustomerName,
                null,
                null,
                p.Key.InvoiceCustomerCountryIsoCode,
                p.Key.InvoiceCustomerCity,
                p.Key.InvoiceCustomerStreet,
                p.Key.InvoiceCustomerPostCode);

            // Uses the same layout with an "S" prefix, so the invoice and shipping customers never
            // share a code, even when their source codes match.
            var shippingCustomer = new CustomerImport(
                !string.IsNullOrEmpty(p.Key.ShippingCustomerCode) ? $"S / {p.Key.ShippingCustomerCode} / {p.Key.DocumentId}" : null,
                p.Key.ShippingCustomerName,
                null,
                null,
                null,
                p.Key.ShippingCustomerName,
                null,
                null,
                p.Key.ShippingCustomerTaxId,
                p.Key.ShippingCustomerCountryIsoCode,
                p.Key.ShippingCustomerCity,
                p.Key.ShippingCustomerStreet,
                p.Key.ShippingCustomerPostCode,
                p.Key.ShippingCustomerName,
                null,
                null,
                p.Key.ShippingCustomerCountryIsoCode,
                p.Key.ShippingCustomerCity,
                p.Key.ShippingCustomerStreet,
                p.Key.ShippingCustomerPostCode);

            // The query repeats every line once per related document, so the lines under the first
            // RelatedDocumentNumber are all of them and the other groups are copies. Every number
            // still goes into the comments.
            var firstRelatedDocumentLines = p.GroupBy(x => x.RelatedDocumentNumber).FirstOrDefault();
            
            // FirstOrDefault is null only for an empty group, which GroupBy does not produce. The
            // empty list covers that case without a null check later.
            var saleItems = firstRelatedDocumentLines is null
                ? new List<ISaleStockItemImport>()
                : firstRelatedDocumentLines.Select(line =>
                {
                    ISaleStockItemImport item = null;

                    // Any StockType other than Product or ProductSet becomes
                    // SaleUnknownStockItemImport, built from the same four fields.
                    if (line.StockType == StockImportEntityTypeEnum.Product)
                    {
                        item = new SaleProductImport(line.ProductGid, line.ProductBarcode, line.ProductCode, line.Quantity);
                    }
                    else if (line.StockType == StockImportEntityTypeEnum.ProductSet)
                    {
                        item = new SaleProductSetImport(line.ProductGid, line.ProductBarcode, line.ProductCode, line.Quantity);
                    }
                    else
                    {
                        item = new SaleUnknownStockItemImport(line.ProductGid, line.ProductBarcode, line.ProductCode, line.Quantity);
                    }

                    return item;
                }).ToList();

            // The numeric id is stored as text. GetSaleReference returns the id in the same text
            // form.
            var reference = new SaleImportEntityReference(p.Key.DocumentId.ToString(), p.Key.DocumentNumber);

            // Related numbers are made distinct before joining. For example, rows with ZO/1, ZO/1
            // and ZO/2 contribute the two numbers ZO/1 and ZO/2. The separator and null handling
            // come from JoinByCommaIfNotNull.
            var comments = new StringBuilder(
                p.Select(s => s.RelatedDocumentNumber).Distinct().JoinByCommaIfNotNull());

            // The attribute values for this DocumentId are joined the same way and appended after
            // one space. The space is added only when the joined text is non-empty, so the comment
            // never gains a trailing space.
            var attribute = attributes.Where(a => a.DocumentId == p.Key.DocumentId).Select(a => a.AttributeValue).JoinByCommaIfNotNull();
            if (!string.IsNullOrEmpty(attribute))
                comments.Append(' ').Append(attribute);

            // Every sale is typed Wz and sourced as "optima", whatever its DocumentType. The
            // second-to-last flag is true only for WZ documents, and only when the export is not
            // limited by WzOnlyWithSendToEsWmsAttribute.
            var sale = new SaleImport(
                reference,
                p.Key.DocumentNumber,
                p.Key.CreateDate,
                null,
                comments.ToString(),
                p.Key.ResponsiblePerson,
                SaleTypeImport.Wz,
                new List<IWarehouseImport> { new WarehouseImport(p.Key.WarehouseSymbol.ToString(), p.Key.WarehouseName) },
                invoiceCustomer,
                shippingCustomer,
                saleItems,
                null,
                new SaleSourceTypeImport("optima", "optima"),
                null,
                null,
                null,
                null,
                !settings.WzOnlyWithSendToEsWmsAttribute && p.Key.DocumentType == DocumentTypeEnum.WZ,
                false
            );

            // OfType then converts each entity to the non-generic interface that the method's list
            // holds.
            return new ImportEntity<SaleImportEntityReference, ISaleImport>(reference, sale);
        }).OfType<IImportEntity<SaleImportEntityReference>>().ToList();
    }

    /// <summary>
    /// Returns whatever GetSaleId yields, converted to text with ToString.
    /// </summary>
    public async Task<string> GetSaleReference(OptimaGetSaleReferenceSettings settings)
        => (await _saleDbService.GetSaleId(settings.ConnectionString, settings.SaleNumber)).ToString();
}
