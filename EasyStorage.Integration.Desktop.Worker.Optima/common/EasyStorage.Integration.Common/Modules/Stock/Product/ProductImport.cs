using EasyStorage.Integration.Common.Modules.Purchase.Supplier;

namespace EasyStorage.Integration.Common.Modules.Stock.Product;

public interface IProductImport
{
}

/// <summary>
/// A product with all its barcodes, its weight in grams and the warehouse's symbol of its unit.
/// </summary>
public record ProductImport(
    string Id,
    string Code,
    string Name,
    string? Description,
    string? DefaultBarcode,
    List<string> Barcodes,
    decimal WeightInGrams,
    string UnitSymbol,
    SupplierImport? Supplier,
    ProductCategoryImport? Category,
    string? CatalogueNumber,
    string? Brand) : IProductImport;

public record ProductCategoryImport(string Reference, string? Name);
