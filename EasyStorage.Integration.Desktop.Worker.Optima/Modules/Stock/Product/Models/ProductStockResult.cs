/*
 * One product's available quantity in one warehouse, as produced by the stock query in
 * ProductDbService.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Models;

public class ProductStockResult
{
    public int TwI_TwrId { get; set; }
    public decimal AvailableQuantity { get; set; }
    public string Mag_Symbol { get; set; }
}
