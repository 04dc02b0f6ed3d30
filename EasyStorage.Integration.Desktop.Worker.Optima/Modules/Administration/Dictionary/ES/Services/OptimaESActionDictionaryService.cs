/*
 * Looks up attribute definition ids in the CALREBEX attribute tables with Dapper, and each call
 * opens its own SqlConnection. Both methods return 0 when no row matches, because
 * QueryFirstOrDefault<int> yields default(int) on an empty result, and callers treat 0 as missing.
 */
using Dapper;
using Microsoft.Data.SqlClient;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Administration.Dictionary.ES.Services;

public class OptimaESActionDictionaryService : IOptimaESActionDictionaryService
{
    /// <summary>
    /// Returns the DeA_DeAId of the definition coded wmsActionName only when one of its list
    /// elements has the text wmsActionValueText. It checks that the value exists and returns the
    /// definition id, not an id for the value itself.
    /// </summary>
    public int GetWmsActionValue(string connectionString, string wmsActionName, string wmsActionValueText)
    {
        using var connection = new SqlConnection(connectionString);
        return connection.QueryFirstOrDefault<int>(
            @"
                                            select DeA_DeAId
                                            from [CALREBEX].[DefAtrElem]
                                            join [CALREBEX].[DefAtrybuty] on [DAE_DeAId] = [DeA_DeAId]
                                            where [DeA_Kod] = @wmsActionName and [DAE_Wartosc] = @wmsActionValueText",
            new { wmsActionName, wmsActionValueText });
    }

    public int GetWmsAttributeId(string connectionString, string attributeName)
    {
        using var connection = new SqlConnection(connectionString);
        return connection.QueryFirstOrDefault<int>(
            @"
                                            select DeA_DeAId
                                            from [CALREBEX].[DefAtrybuty]
                                            where [DeA_Kod] = @attributeName
                                        ",
            new { attributeName });
    }
}
