using EasyStorage.Integration.Common.Modules.Sale.Customer;
using EasyStorage.Integration.Common.Modules.Warehouse.Warehouse;

namespace EasyStorage.Integration.Common.Modules.Sale.Sale;

/// <summary>
/// A sale document by its id (Reference) and number.
/// </summary>
public record SaleImportEntityReference(string Reference, string Number);

public interface ISaleImport
{
}

public enum SaleTypeImport
{
    Wz,
}

/// <summary>
/// The system a sale comes from.
/// </summary>
public record SaleSourceTypeImport(string Code, string Name);

/// <summary>
/// WithoutSendToWmsAttribute is set for a WZ taken by id and warehouse rather than by its
/// send-to-WMS attribute.
/// </summary>
public record SaleImport(
    SaleImportEntityReference Reference,
    string Number,
    DateTime CreateDate,
    DateTime? ShipmentDate,
    string Comment,
    string? ResponsiblePerson,
    SaleTypeImport Type,
    List<IWarehouseImport> Warehouses,
    CustomerImport InvoiceCustomer,
    CustomerImport ShippingCustomer,
    List<ISaleStockItemImport> Items,
    string? DeliveryMethod,
    SaleSourceTypeImport Source,
    string? PaymentMethod,
    decimal? CashOnDeliveryAmount,
    string? Currency,
    string? ExternalNumber,
    bool WithoutSendToWmsAttribute,
    bool IsReturn) : ISaleImport;

public interface ISaleStockItemImport
{
}

public record SaleProductImport(string Reference, string? Barcode, string? Code, int Quantity) : ISaleStockItemImport;

public record SaleProductSetImport(string Reference, string? Barcode, string? Code, int Quantity) : ISaleStockItemImport;

/// <summary>
/// An item whose stock type is neither a product nor a product set.
/// </summary>
public record SaleUnknownStockItemImport(string Reference, string? Barcode, string? Code, int Quantity) : ISaleStockItemImport;
