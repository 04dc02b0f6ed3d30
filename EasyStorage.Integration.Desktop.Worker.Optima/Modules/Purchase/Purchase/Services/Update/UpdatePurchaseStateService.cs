/*
 * Writes a purchase document's ES state back to the database by forwarding every setting to
 * PurchaseDbService.UpdateESState and returning its boolean result unchanged.
 */
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Purchase.Purchase.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Db;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Update;

public class UpdatePurchaseStateService : IUpdatePurchaseStateService
{
    private readonly PurchaseDbService _purchaseDbService;

    public UpdatePurchaseStateService(PurchaseDbService purchaseDbService)
    {
        _purchaseDbService = purchaseDbService;
    }

    public async Task<bool> UpdateStateFromSql(OptimaUpdatePurchaseStateSettings settings)
    {
        // PurchaseDocumentId selects the document. The ES number, ES state and the action, number
        // and state texts are passed through as given, so their use lies entirely in
        // UpdateESState.
        return await _purchaseDbService.UpdateESState(
            settings.ConnectionString,
            settings.PurchaseDocumentId,
            settings.EsPurchaseNumber,
            settings.EsPurchaseState,
            settings.WmsActionText,
            settings.WmsNumberText,
            settings.WmsStateText);
    }
}
