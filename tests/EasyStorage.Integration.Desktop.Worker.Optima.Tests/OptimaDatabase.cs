/*
 * Gives each test its own TdsServer, backed by files in a unique temporary folder, together with
 * the worker's service provider built by the same registration the program uses. Tests seed and
 * read rows by opening the database files directly with SQLite, while the services reach the same
 * data through the server's connection string. Disposal releases the services, then the server,
 * then the folder.
 */
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.DependencyInjection;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using SqlServer.StandIn;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

/// <summary>
/// A fresh Optima database behind its own SQL Server stand-in, seeded with SQLite, and the worker's
/// services as the program registers them.
/// </summary>
public sealed class OptimaDatabase : IDisposable
{
    public const string Name = "Optima";
    public const string ConfigurationName = "Konfiguracja";

    /// <summary>
    /// A fresh GUID folder per instance keeps concurrently running test classes from sharing
    /// database files.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "optima-tests", Guid.NewGuid().ToString("N"));
    private readonly TdsServer _server;
    private readonly string _file;

    public OptimaDatabase()
    {
        _server = new TdsServer(_folder);
        _server.Start();
        _server.DatabasePath(ConfigurationName);
        _file = _server.DatabasePath(Name);
        ConnectionString = _server.ConnectionString(Name);
        Services = new ServiceCollection().AddOptimaWorkerServices().BuildServiceProvider();
    }

    public string ConnectionString { get; }

    public ServiceProvider Services { get; }

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>
    /// Runs SQLite statements on the company database, or on the configuration database.
    /// </summary>
    public void Execute(string sql, bool configuration = false)
    {
        // Pooling=False releases the file when the connection is disposed, so the folder can be
        // deleted at the end.
        using var connection = new SqliteConnection($"Data Source={(configuration ? _server.DatabasePath(ConfigurationName) : _file)};Pooling=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    public List<string> Column(string sql)
    {
        using var connection = new SqliteConnection($"Data Source={_file};Pooling=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        using var reader = command.ExecuteReader();
        var values = new List<string>();
        while (reader.Read())
            values.Add(Convert.ToString(reader.GetValue(0)));
        return values;
    }

    public void Dispose()
    {
        // Services are released first so nothing still talks to the server, and the server goes
        // before the folder so its files are no longer held open.
        Services.Dispose();
        _server.Dispose();
        Directory.Delete(_folder, true);
    }
}
