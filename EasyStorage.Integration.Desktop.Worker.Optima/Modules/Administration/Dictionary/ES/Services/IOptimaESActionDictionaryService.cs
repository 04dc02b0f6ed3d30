/*
 * Declares lookups that turn an attribute name, or an action name and value text, into integer
 * ids.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Administration.Dictionary.ES.Services;

public interface IOptimaESActionDictionaryService
{
    int GetWmsAttributeId(string connectionString, string attributeName);
    int GetWmsActionValue(string connectionString, string wmsActionName, string wmsActionValueText);
}
