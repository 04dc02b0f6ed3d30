/*
 * Holds one row of the purchase export query: a document header repeated with one of its stock
 * lines, mapped by Dapper from column aliases of the same names.
 */
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Models;

public class PurchaseWithStockItemDbModel
{
    public int Gid { get; set; }

    public DocumentTypeEnum DocumentType { get; set; }

    public string DocumentNumber { get; set; }

    public string ExternalDocumentNumber { get; set; }

    /// <summary>
    /// For PW, PWP and MM documents, the query fills the supplier id, code and name from the source
    /// warehouse instead of a contractor.
    /// </summary>
    public int SupplierId { get; set; }

    public string SupplierCode { get; set; }

    public string SupplierName { get; set; }

    public string SupplierCountryISOCode { get; set; }

    public string SupplierCountry { get; set; }

    public string SupplierStreet { get; set; }

    public string SupplierStreetNumber { get; set; }

    public string SupplierCity { get; set; }

    public string WarehouseSymbol { get; set; }

    public string WarehouseName { get; set; }

    public int ProductGid { get; set; }

    public string ProductCode { get; set; }

    public string MainBarcode { get; set; }

    public decimal Quantity { get; set; }

    /// <summary>
    /// The query sets 1 for goods flagged as products that lack the matching set-as-product
    /// attribute, and 0 otherwise.
    /// </summary>
    public StockImportEntityTypeEnum StockType { get; set; }

    public PurchaseAttributeDbModel[] Attributes { get; set; }
}
