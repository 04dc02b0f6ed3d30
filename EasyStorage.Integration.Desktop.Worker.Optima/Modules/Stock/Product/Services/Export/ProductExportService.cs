/*
 * Turns Optima product rows from ProductDbService into stock item import entities. ExportProducts
 * converts the page number into a row offset and fetches the rows. It then collapses the
 * per-barcode rows into one group per product, drops products lacking a code or name, and builds
 * an entity from each group. The class also holds a unit map and a kilogram-to-gram helper.
 */
using EasyStorage.Common.Modules.Stock.MeasurementUnit;
using EasyStorage.Integration.Common.Modules.Stock.Product;
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Models;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Db;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Export;

public partial class ProductExportService
{
    private readonly ProductDbService _productDbService;

    /// <summary>
    /// Maps unit text to measurement unit symbols; godz, opak and szt all map to ProductEach.
    /// Lookups are case-sensitive, because the default string comparer is used.
    /// </summary>
    private readonly Dictionary<string, string> _measurementUnitMap = new()
    {
        { "godz", MeasurementUnits.ProductEach.Symbol },
        { "kg", MeasurementUnits.WeightKilogram.Symbol },
        { "litr", MeasurementUnits.VolumeLitre.Symbol },
        { "m", MeasurementUnits.SizeMetre.Symbol },
        { "mkw", MeasurementUnits.ProductSquareMeter.Symbol },
        { "opak", MeasurementUnits.ProductEach.Symbol },
        { "szt", MeasurementUnits.ProductEach.Symbol }
    };

    public ProductExportService(ProductDbService productDbService)
    {
        _productDbService = productDbService;
    }

    /// <summary>
    /// The offset is pageNumber × pageSize, so page 2 with size 50 skips 100 products. When
    /// exactProductIds is given, the database layer ignores lastImportedProductId.
    /// </summary>
    public async Task<IEnumerable<IImportEntity<StockItemImportEntityReference>>> ExportProducts(string connectionString, int pageNumber,
        int pageSize, int lastImportedProductId, string wmsProductSetAsProductAttributeName, string wmsProductSetAsProductAttributeValue, List<int> exactProductIds)
    {
        var products =
            await _productDbService.Get(connectionString, pageNumber * pageSize, pageSize,
                lastImportedProductId, wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, exactProductIds);

        // Rows of one product differ only in their EAN columns, so grouping on the product's
        // fields yields one group per product. Each group's elements carry that product's
        // barcodes.
        return products
            .GroupBy(p => new
            {
                p.Twr_TwrId,
                p.Twr_Kod,
                p.Twr_Nazwa,
                p.Twr_Opis,
                p.Knt_Kod,
                p.Knt_Nazwa1,
                p.TwG_GIDNumer,
                p.TwG_Nazwa,
                p.Twr_JM,
            }).ToList()
            .Where(p => !string.IsNullOrWhiteSpace(p.Key.Twr_Kod) && !string.IsNullOrWhiteSpace(p.Key.Twr_Nazwa))
            .Select(p => CreateImportEntity(p))
            .ToList();
    }

    /// <summary>
    /// Twr_WagaKG is in kilograms, so 1.25 gives 1250. A null row gives 0.
    /// </summary>
    private decimal GetWeightInGrams(ProductWithAdditionalBarcodeDbModel? productWithAdditionalBarcodeDbModel)
    {
        if (productWithAdditionalBarcodeDbModel != null)
        {
            return productWithAdditionalBarcodeDbModel.Twr_WagaKG * 1000;
        }

        return 0;
    }
}
