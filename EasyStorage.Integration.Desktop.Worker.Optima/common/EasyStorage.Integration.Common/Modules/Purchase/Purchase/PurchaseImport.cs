using EasyStorage.Integration.Common.Modules.Purchase.Supplier;
using EasyStorage.Integration.Common.Modules.Warehouse.Warehouse;

namespace EasyStorage.Integration.Common.Modules.Purchase.Purchase;

/// <summary>
/// A purchase document by its id (Reference) and number.
/// </summary>
public record PurchaseImportEntityReference(string Reference, string Number);

public interface IPurchaseImport
{
}

public record PurchaseImport(
    PurchaseImportEntityReference Reference,
    string Number,
    string Description,
    string SupplierReference,
    SupplierImport Supplier,
    List<IWarehouseImport> Warehouses,
    List<IPurchaseStockItemImport> Items) : IPurchaseImport;

public interface IPurchaseStockItemImport
{
}

public record PurchaseProductImport(string Reference, string? Barcode, string? Code, int Quantity, string? Comment) : IPurchaseStockItemImport;

public record PurchaseProductSetImport(string Reference, string? Barcode, string? Code, int Quantity, string? Comment) : IPurchaseStockItemImport;

/// <summary>
/// An item whose stock type is neither a product nor a product set.
/// </summary>
public record PurchaseUnknownStockItemImport(string Reference, string? Barcode, string? Code, int Quantity, string? Comment) : IPurchaseStockItemImport;
