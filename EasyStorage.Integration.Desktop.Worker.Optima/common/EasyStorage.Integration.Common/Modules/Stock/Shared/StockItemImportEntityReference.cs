namespace EasyStorage.Integration.Common.Modules.Stock.Shared;

/// <summary>
/// A product or product set by its id (Reference), default barcode and code.
/// </summary>
public record StockItemImportEntityReference(string? Reference, string? Barcode, string? Code);

/// <summary>
/// The numbers are those the queries compute: 0 for a product, 1 for a product set.
/// </summary>
public enum StockImportEntityTypeEnum
{
    Product = 0,
    ProductSet = 1,
}
