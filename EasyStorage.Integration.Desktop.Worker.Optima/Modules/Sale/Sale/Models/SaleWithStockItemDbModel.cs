/*
 * Flat row shape that Dapper fills by column alias from the sales query in SaleDbService. Each row
 * is one line item of a document, so document, warehouse, party and related-document columns
 * repeat for every line of the same document.
 */
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Models
{
    public class SaleWithStockItemDbModel
    {
        public string WarehouseSymbol { get; set; }
        public string WarehouseName { get; set; }
        public int DocumentId { get; set; }
        public string DocumentNumber { get; set; }
        /// <summary>
        /// Id of the document linked to DocumentId through TraNagRelacje; the query's left join
        /// leaves it without a value when no relation exists.
        /// </summary>
        public int RelatedDocumentId { get; set; }
        public DocumentTypeEnum DocumentType { get; set; }
        public string RelatedDocumentNumber { get; set; }
        public string ResponsiblePerson { get; set; }
        public string InvoiceCustomerCode { get; set; }
        public string InvoiceCustomerName { get; set; }
        public string InvoiceCustomerCountry { get; set; }
        public string InvoiceCustomerCountryIsoCode { get; set; }
        public string InvoiceCustomerStreet { get; set; }
        public string InvoiceCustomerStreetNumber { get; set; }
        public string InvoiceCustomerCity { get; set; }
        public string InvoiceCustomerPostCode { get; set; }
        public string InvoiceCustomerTaxId { get; set; }
        public string ShippingCustomerCode { get; set; }
        public string ShippingCustomerName { get; set; }
        public string ShippingCustomerCountry { get; set; }
        public string ShippingCustomerCountryIsoCode { get; set; }
        public string ShippingCustomerStreet { get; set; }
        public string ShippingCustomerStreetNumber { get; set; }
        public string ShippingCustomerCity { get; set; }
        public string ShippingCustomerPostCode { get; set; }
        public string ShippingCustomerTaxId { get; set; }
        /// <summary>
        /// Holds the item id (tre_twrid) as text, not a separate identifier.
        /// </summary>
        public string ProductGid { get; set; }
        public string ProductCode { get; set; }
        public int Quantity { get; set; }
        public string ProductBarcode { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// Filled from the query's 0/1 case expression and mapped onto the enum by that number: 1
        /// when Twr_Produkt is 1 and the product lacks the matching set-as-product attribute,
        /// otherwise 0.
        /// </summary>
        public StockImportEntityTypeEnum StockType { get; set; }
    }
}
