/*
 * Lists typed IWarehouseImport serialize each warehouse with $type "WarehouseImport".
 */
namespace EasyStorage.Integration.Common.Modules.Warehouse.Warehouse;

public interface IWarehouseImport
{
}

public record WarehouseImport(string Symbol, string? Name) : IWarehouseImport;
