/*
 * Tests the product, product-set and stock exports against a seeded catalogue of seven items: one
 * without a code, one inactive, and two sets with default recipes, one of which nests the other.
 * Product export runs after a last imported id or is limited to exact ids, and a row that cannot
 * be mapped becomes an error entry rather than failing the batch. Set export resolves recipe
 * components, sets included, and turns each set that cannot be built into an error entry of its
 * own. Stock is read per warehouse from the latest dated quantity row.
 */
using EasyStorage.Common.Infrastructure.BusinessErrors.Exceptions;
using EasyStorage.Integration.Common.Modules.Purchase.Supplier;
using EasyStorage.Integration.Common.Modules.Stock.Product;
using EasyStorage.Integration.Common.Modules.Stock.ProductSet;
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Db;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Services.Export;
using Xunit;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

public class StockTests : IDisposable
{
    private readonly OptimaDatabase _db = new();

    public StockTests()
    {
        _db.Execute(Seed.Dictionary + """
            insert into Kontrahenci values (1, 'DOST', 'Dostawca', null, null, 'PL', null);
            insert into TwrGrupy (TwG_GIDNumer, TwG_GIDTyp, TwG_Kod, TwG_Nazwa) values (7, -16, 'NAP', 'Napoje');
            insert into Marki values (3, 'Marka');
            insert into Towary (Twr_TwrId, Twr_Kod, Twr_Nazwa, Twr_Opis, Twr_JM, Twr_Produkt, Twr_WagaKG, Twr_TwGGIDNumer, Twr_KntId, Twr_MrkID, Twr_NumerKat, Twr_NieAktywny) values
                (10, 'T1', 'Towar 1', 'Opis', 'szt', 0, 1.25, 7, 1, 3, 'K-1', 0),
                (12, 'T2', 'Towar 2', null, 'kg', 0, 2, null, null, null, null, 0),
                (13, 'T3', 'Towar 3', null, 'kpl', 0, 0, null, null, null, null, 0),
                (14, '', 'Bez kodu', null, 'szt', 0, 0, null, null, null, null, 0),
                (15, 'T5', 'Nieaktywny', null, 'szt', 0, 0, null, null, null, null, 1),
                (20, 'Z1', 'Zestaw', null, 'szt', 1, 0, null, null, null, null, 0),
                (21, 'Z2', 'Zestaw z zestawem', null, 'szt', 1, 0, null, null, null, null, 0);
            insert into TwrEan (TwE_TwrId, TwE_EAN, TwE_Domyslny) values (10, '590001', 0), (10, '590002', 1), (20, '590020', 1);
            insert into ProdReceptury (PdR_PdRId, PdR_TwrId, PdR_Domyslna) values (1, 20, 1), (2, 21, 1);
            insert into ProdSkladniki (PdS_PdRId, PdS_TwrId, PdS_IloscJM) values (1, 10, 2), (1, 12, 1), (2, 20, 3);
            """);
    }

    public void Dispose() => _db.Dispose();

    /// <summary>
    /// exactIds defaults to null for the plain export after lastImportedId.
    /// </summary>
    private async Task<List<IImportEntity<StockItemImportEntityReference>>> ExportProducts(int lastImportedId, List<int> exactIds = null)
        => (await _db.Get<ProductExportService>().ExportProducts(_db.ConnectionString, 0, 100, lastImportedId, "ZESTAW_JAKO_TOWAR", "TAK", exactIds)).ToList();

    private async Task<List<IImportEntity<StockItemImportEntityReference>>> ExportProductSets()
        => (await _db.Get<ProductSetExportService>().ExportProductSets(_db.ConnectionString, 0, 100, 0, "ZESTAW_JAKO_TOWAR", "TAK", null)).ToList();

    /// <summary>
    /// Unwraps a successful product entry; an error entry would make the cast throw.
    /// </summary>
    private static ProductImport Product(IImportEntity<StockItemImportEntityReference> entity)
        => (ProductImport)((ImportEntity<StockItemImportEntityReference, IProductImport>)entity).Entity;

    [Fact]
    public async Task ExportsActiveProductsAfterTheLastImportedId()
    {
        var products = await ExportProducts(9);

        // 14 has an empty code and 15 is inactive, so both are skipped; 20 and 21 are sets and
        // belong to the set export.
        Assert.Equal(["10", "12", "13"], products.Select(p => p.Reference.Reference));
        // The reference carries 590002, the TwrEan row marked as default, while Barcodes lists
        // both codes.
        Assert.Equal(new StockItemImportEntityReference("10", "590002", "T1"), products[0].Reference);
        var product = Product(products[0]);
        Assert.Equal(["590001", "590002"], product.Barcodes);
        // Twr_WagaKG 1.25 becomes 1250 grams.
        Assert.Equal(1250m, product.WeightInGrams);
        // Unit "szt" is expected as "pcs", while "kg" passes through unchanged.
        Assert.Equal("pcs", product.UnitSymbol);
        Assert.Equal(new SupplierImport("DOST", "Dostawca", null), product.Supplier);
        Assert.Equal(new ProductCategoryImport("7", "Napoje"), product.Category);
        Assert.Equal(("K-1", "Marka"), (product.CatalogueNumber, product.Brand));
        Assert.Equal("kg", Product(products[1]).UnitSymbol);
        // A last imported id of 10 excludes product 10 itself.
        Assert.Equal(["12", "13"], (await ExportProducts(10)).Select(p => p.Reference.Reference));
    }

    [Fact]
    public async Task ExportsProductsByExactIds()
    {
        // A last id of 100 would exclude every product, yet 12 comes back, so exact ids take
        // precedence; 20 is a set and the product export skips it.
        var products = await ExportProducts(100, [12, 20]);

        Assert.Equal("12", Assert.Single(products).Reference.Reference);
    }

    [Fact]
    public async Task ProductWithUnitOutsideTheMapBecomesAnErrorEntry()
    {
        // Unit "kpl" of product 13 has no mapping, so 13 becomes an error entry carrying
        // KeyNotFoundException while 10 still exports.
        var products = await ExportProducts(0, [10, 13]);

        Assert.IsType<ImportEntity<StockItemImportEntityReference, IProductImport>>(products[0]);
        var error = Assert.IsType<ImportEntityError<StockItemImportEntityReference, IProductImport>>(products[1]);
        Assert.Equal("13", error.Reference.Reference);
        Assert.IsType<KeyNotFoundException>(error.Exception);
    }

    [Fact]
    public async Task ExportsProductSetsWithProductAndNestedSetComponents()
    {
        var sets = await ExportProductSets();

        Assert.Equal(["20", "21"], sets.Select(s => s.Reference.Reference));
        var set = (ProductSetImport)((ImportEntity<StockItemImportEntityReference, IProductSetImport>)sets[0]).Entity;
        Assert.Equal(("Zestaw", "590020"), (set.Name, set.Barcode));
        // Each component pairs the component's reference with PdS_IloscJM: two of product 10 and
        // one of product 12.
        Assert.Equal([("10", 2), ("12", 1)], set.Components.Cast<ProductSetComponentImport>().Select(c => (c.StockItem.Reference.Reference, c.Quantity)));
        var nested = (ProductSetImport)((ImportEntity<StockItemImportEntityReference, IProductSetImport>)sets[1]).Entity;
        var component = (ProductSetComponentImport)Assert.Single(nested.Components);
        Assert.Equal(3, component.Quantity);
        // Set 21's only component is set 20, exported as a set entity rather than as a product,
        // with quantity 3.
        Assert.IsType<ImportEntity<StockItemImportEntityReference, IProductSetImport>>(component.StockItem);
    }

    [Fact]
    public async Task SetsThatCannotBeBuiltBecomeErrorEntriesForThemselvesOnly()
    {
        // 30 lists itself, 31 uses inactive product 15, 32 needs half a unit of product 10, and 33
        // has an empty code.
        _db.Execute("""
            insert into Towary (Twr_TwrId, Twr_Kod, Twr_Nazwa, Twr_JM, Twr_Produkt) values
                (30, 'Z3', 'Sam w sobie', 'szt', 1), (31, 'Z4', 'Z nieaktywnym', 'szt', 1), (32, 'Z5', 'Pół sztuki', 'szt', 1), (33, '', 'Bez kodu', 'szt', 1);
            insert into ProdReceptury (PdR_PdRId, PdR_TwrId, PdR_Domyslna) values (3, 30, 1), (4, 31, 1), (5, 32, 1), (6, 33, 1);
            insert into ProdSkladniki (PdS_PdRId, PdS_TwrId, PdS_IloscJM) values (3, 30, 1), (3, 10, 1), (4, 15, 1), (5, 10, 0.5), (6, 10, 1);
            """);

        var sets = await ExportProductSets();

        // 33 is absent altogether, as product 14 is from the product export, while the failing
        // sets keep their id order among the good ones.
        Assert.Equal(["20", "21", "30", "31", "32"], sets.Select(s => s.Reference.Reference));
        Assert.All(sets.Take(2), s => Assert.IsType<ImportEntity<StockItemImportEntityReference, IProductSetImport>>(s));
        var errors = sets.Skip(2).Select(s => ((ImportEntityError<StockItemImportEntityReference, IProductSetImport>)s).Exception).ToList();
        Assert.IsType<ExternalIntegrationProductSetIsComponentOfItselfException>(errors[0]);
        // Inactive component 15 is not fetched, so the recipe has more components than rows found.
        Assert.IsType<ExternalIntegrationProductSetHasMoreComponentsInRecipeThanPossibleToFetchFromDbException>(errors[1]);
        Assert.IsType<ExternalIntegrationProductSetHasComponenetsWithNotSupportedQuantityException>(errors[2]);
    }

    [Fact(Timeout = 20000)]
    public async Task SetsThatContainThemselvesThroughOtherSetsEndTheExport()
    {
        // Set 5 contains itself directly, and 40 and 41 contain each other; the timeout ends the
        // test if that cycle is followed without end.
        _db.Execute("""
            insert into Towary (Twr_TwrId, Twr_Kod, Twr_Nazwa, Twr_JM, Twr_Produkt) values
                (5, 'Z0', 'Sam w sobie', 'szt', 1), (40, 'Z6', 'Zestaw A', 'szt', 1), (41, 'Z7', 'Zestaw B', 'szt', 1);
            insert into ProdReceptury (PdR_PdRId, PdR_TwrId, PdR_Domyslna) values (7, 5, 1), (8, 40, 1), (9, 41, 1);
            insert into ProdSkladniki (PdS_PdRId, PdS_TwrId, PdS_IloscJM) values (7, 5, 1), (8, 41, 1), (8, 10, 1), (9, 40, 1);
            """);

        var sets = await ExportProductSets();
        // Passing 5 as the last argument yields set 5's entry alone.
        var self = await _db.Get<ProductSetExportService>().ExportProductSets(_db.ConnectionString, 0, 100, 0, "ZESTAW_JAKO_TOWAR", "TAK", 5);

        Assert.Equal(["5", "20", "21", "40", "41"], sets.Select(s => s.Reference.Reference));
        var setA = (ProductSetImport)((ImportEntity<StockItemImportEntityReference, IProductSetImport>)sets[3]).Entity;
        var setB = setA.Components.Cast<ProductSetComponentImport>().Single(c => c.StockItem.Reference.Reference == "41").StockItem;
        // Inside set 40, component 41 is an error entry because 41 leads back to 40, yet set 40
        // itself still exports.
        Assert.IsType<ExternalIntegrationProductSetIsComponentOfItselfException>(((ImportEntityError<StockItemImportEntityReference, IProductSetImport>)setB).Exception);
        Assert.IsType<ExternalIntegrationProductSetIsComponentOfItselfException>(((ImportEntityError<StockItemImportEntityReference, IProductSetImport>)Assert.Single(self)).Exception);
    }

    [Fact]
    public async Task StockIsTheLatestDatedQuantityLessReservationsPerWarehouse()
    {
        // Product 10 in MAG has two dated rows: the later one, 8 with 3 reserved, gives 5, and the
        // earlier 50 is ignored. The row with no warehouse and product 13 do not appear in the
        // result.
        _db.Execute("""
            insert into Magazyny values (1, 'MAG', null), (2, 'MAG2', null);
            insert into TwrIlosci (TwI_TwrId, TwI_MagId, TwI_Data, TwI_Ilosc, TwI_Rezerwacje) values
                (10, 1, '2024-01-01', 50, 0), (10, 1, '2024-02-01', 8, 3), (10, 2, '2024-01-15', 1.5, 0),
                (12, 1, '2024-01-01', 4, 0), (13, 1, '2024-03-01', 9, 0), (10, null, '2024-03-01', 99, 0);
            """);

        var stock = await _db.Get<ProductDbService>().GetStockInventory(_db.ConnectionString, [10, 12]);

        // Results are sorted before comparing, so the check does not depend on the order the
        // service returns rows in.
        Assert.Equal([(10, "MAG", 5m), (10, "MAG2", 1.5m), (12, "MAG", 4m)],
            stock.Select(s => (s.ProductId, s.WarehouseSymbol, s.Stock)).OrderBy(s => s.ProductId).ThenBy(s => s.WarehouseSymbol));
    }
}
