/*
 * Mirrors the purchase contract for sales: one asynchronous call takes sale-state settings and
 * yields a boolean result.
 */
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Update;

public interface IUpdateSaleStateService
{
    Task<bool> UpdateStateFromSql(OptimaUpdateSaleStateSettings settings);
}
