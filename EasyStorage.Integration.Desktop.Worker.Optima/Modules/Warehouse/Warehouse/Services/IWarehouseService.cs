/*
 * Declares a synchronous lookup of warehouses by a list of symbols, run against the connection
 * string the caller passes.
 */
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Warehouse.Warehouse.Models;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Warehouse.Warehouse.Services;

public interface IWarehouseService
{
    List<OptimaWarehouseModel> GetWarehouses(string connectionString, List<string> warehouseSymbols);
}
