/*
 * Declares one asynchronous operation that takes purchase-state settings and returns a boolean
 * whose meaning each implementation defines.
 */
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Purchase.Purchase.Optima;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Update;

public interface IUpdatePurchaseStateService
{
    Task<bool> UpdateStateFromSql(OptimaUpdatePurchaseStateSettings settings);

}
