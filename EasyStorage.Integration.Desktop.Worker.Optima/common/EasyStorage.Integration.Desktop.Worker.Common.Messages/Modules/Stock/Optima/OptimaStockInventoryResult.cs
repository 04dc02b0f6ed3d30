namespace EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Stock.Optima;

/// <summary>
/// Available stock of one product in one warehouse.
/// </summary>
public class OptimaStockInventoryResult
{
    public int ProductId { get; set; }
    public decimal Stock { get; set; }
    public string WarehouseSymbol { get; set; }
}
