/*
 * Runs a two-part connectivity check for an Optima company and reports each part on its own. The
 * first part opens and closes a SQL Server connection with the supplied connection string. The
 * second part gets an Optima application instance for the supplied company and user credentials.
 * Each part catches its own exception, so a database failure does not skip the API check.
 * Exceptions are formatted for the client and returned in the message, not rethrown.
 */
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Optima;
using EasyStorage.Common.Infrastructure.Extensions;
using Microsoft.Data.SqlClient;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Configuration;

public class CheckConnectionService : ICheckConnectionService
{
    private readonly OptimaApplicationInstanceServiceFactory _optimaApplicationInstanceServiceFactory;

    public CheckConnectionService(OptimaApplicationInstanceServiceFactory optimaApplicationInstanceServiceFactory)
    {
        _optimaApplicationInstanceServiceFactory = optimaApplicationInstanceServiceFactory;
    }

    public async Task<CheckConnectionToWorkerResponseMessage> CheckConnection(CheckOptimaConnectionSettings checkConnectionSettings)
    {
        var dbConnectionSuccess = false;
        string dbConnectionExceptionMessage = null;
        try
        {
            using var connection = new SqlConnection(checkConnectionSettings.ConnectionString);
            await connection.OpenAsync();
            dbConnectionSuccess = true;
            await connection.CloseAsync();
        }
        catch (Exception ex)
        {
            dbConnectionExceptionMessage = ex.FormatExceptionForClient();
        }

        var apiConnectionSuccess = false;
        string apiConnectionExceptionMessage = null;
        try
        {
            // Getting the instance and running an empty action is the whole API test, so any
            // exception from either step marks the API check as failed.
            _optimaApplicationInstanceServiceFactory.GetInstance(
                checkConnectionSettings.CompanyName,
                checkConnectionSettings.ApplicationUserLogin,
                checkConnectionSettings.ApplicationUserPassword).DoAction(_ => { });
            apiConnectionSuccess = true;
        }
        catch (Exception ex)
        {
            apiConnectionExceptionMessage = ex.FormatExceptionForClient();
        }

        // IsAlive is true on every return; only the two success flags and their messages vary.
        return new CheckConnectionToWorkerResponseMessage
        {
            IsAlive = true,
            ApiConnectionSuccess = apiConnectionSuccess,
            ApiConnectionExceptionMessage = apiConnectionExceptionMessage,
            DbConnectionSuccess = dbConnectionSuccess,
            DbConnectionExceptionMessage = dbConnectionExceptionMessage,
        };
    }
}
