/*
 * Passes every field of the sale-state settings to SaleDbService.UpdateESState, using the
 * connection string it carries, and then returns true.
 */
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Db;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Update
{
    public class UpdateSaleStateService : IUpdateSaleStateService
    {
        private readonly SaleDbService _saleDbService;

        public UpdateSaleStateService(SaleDbService saleDbService)
        {
            _saleDbService = saleDbService;
        }

        public async Task<bool> UpdateStateFromSql(OptimaUpdateSaleStateSettings settings)
        {
            await _saleDbService.UpdateESState(settings.ConnectionString, settings.SaleDocumentId, settings.EsSaleNumber, settings.EsSaleState, settings.WmsActionText, settings.WmsNumberText, settings.WmsStateText);

            // True comes back whenever the awaited update finishes; a failure reaches the caller
            // only as an exception thrown by the call above.
            return true;
        }
    }
}
