/*
 * Holds one constant: the file name of a JSON settings file.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Configuration;

public static class ConfigurationConsts
{
    public const string SettingsFileName = "settings.integration.desktop.worker.optima.json";
}
