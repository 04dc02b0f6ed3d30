/*
 * Part of ProductExportService that maps one product's grouped database rows to an import or an
 * error entity. The reference is built before anything that can throw, so a failed product is
 * still reported by its id, default barcode and code.
 */
using EasyStorage.Integration.Common.Modules.Purchase.Supplier;
using EasyStorage.Integration.Common.Modules.Stock.Product;
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Models;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Export;

public partial class ProductExportService
{
    /// <summary>
    /// Turns one product's rows, one per barcode, into its import. A unit missing from
    /// _measurementUnitMap, or any other failure, becomes an error entry for this product only.
    /// </summary>
    private IImportEntity<StockItemImportEntityReference> CreateImportEntity<TKey>(
        IGrouping<TKey, ProductWithAdditionalBarcodeDbModel> group)
    {
        // Code, name, unit, supplier, category and brand come from the group's first row.
        var product = group.First();
        // The default barcode comes from a row flagged TwE_Domyslny; if no row is flagged, it is
        // null.
        var defaultBarcode = group.FirstOrDefault(p => p.TwE_Domyslny)?.TwE_EAN;
        var reference = new StockItemImportEntityReference(product.Twr_TwrId.ToString(), defaultBarcode, product.Twr_Kod);
        try
        {
            // Barcodes drop null and empty values and duplicates, so rows with "590", "590" and
            // null give ["590"]. An unknown Twr_JM fails the map lookup and is caught below. The
            // supplier and category are set only when Knt_Kod or TwG_GIDNumer is present.
            return new ImportEntity<StockItemImportEntityReference, IProductImport>(reference, new ProductImport(
                product.Twr_TwrId.ToString(),
                product.Twr_Kod,
                product.Twr_Nazwa,
                product.Twr_Opis,
                defaultBarcode,
                group.Select(p => p.TwE_EAN).Where(ean => !string.IsNullOrEmpty(ean)).Distinct().ToList(),
                GetWeightInGrams(product),
                _measurementUnitMap[product.Twr_JM],
                product.Knt_Kod is null ? null : new SupplierImport(product.Knt_Kod, product.Knt_Nazwa1, null),
                product.TwG_GIDNumer is null ? null : new ProductCategoryImport(product.TwG_GIDNumer.Value.ToString(), product.TwG_Nazwa),
                product.Twr_NumerKat,
                product.Mrk_Nazwa));
        }
        catch (Exception e)
        {
            // The exception is kept, and its message chain reaches the client through
            // ErrorMessage.
            return new ImportEntityError<StockItemImportEntityReference, IProductImport>(reference, e);
        }
    }
}
