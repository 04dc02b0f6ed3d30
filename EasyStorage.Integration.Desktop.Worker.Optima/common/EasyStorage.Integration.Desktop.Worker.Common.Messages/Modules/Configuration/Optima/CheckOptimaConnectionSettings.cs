namespace EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration.Optima;

/// <summary>
/// The database connection string, and the company, operator and password to log in to the
/// engine with.
/// </summary>
public class CheckOptimaConnectionSettings
{
    public string ConnectionString { get; set; }
    public string CompanyName { get; set; }
    public string ApplicationUserLogin { get; set; }
    public string ApplicationUserPassword { get; set; }
}
