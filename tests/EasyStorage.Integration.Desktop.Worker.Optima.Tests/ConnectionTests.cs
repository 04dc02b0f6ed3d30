/*
 * Checks the connection-check service and the worker's web host against a fresh database that
 * xUnit creates anew for each test. The theory runs the connection check with a right or wrong
 * server address and a right or wrong application password. It expects the database check and the
 * application login to succeed or fail independently, each failure carrying its own message. The
 * second test posts to the products export route through an in-memory host and reads the raw JSON,
 * so it covers how the import wrapper is serialised as well as the export itself.
 */
using System.Net.Http.Json;
using System.Text.Json;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Configuration;
using Microsoft.AspNetCore.Mvc.Testing;
using Optima.StandIn;
using Xunit;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

public class ConnectionTests : IDisposable
{
    private readonly OptimaDatabase _db = new();

    public ConnectionTests()
    {
        // Loads the engine stand-in, as DOTNET_STARTUP_HOOKS does for the worker's process.
        _ = typeof(OptimaApplication).Assembly;
    }

    public void Dispose() => _db.Dispose();

    [Theory]
    [InlineData(true, "demo", true, true)]
    [InlineData(true, "wrong", true, false)]
    [InlineData(false, "demo", false, true)]
    public async Task ChecksDatabaseAndEngineLoginSeparately(bool rightAddress, string password, bool dbExpected, bool apiExpected)
    {
        var result = await _db.Get<ICheckConnectionService>().CheckConnection(new CheckOptimaConnectionSettings
        {
            ConnectionString = rightAddress ? _db.ConnectionString : "Server=127.0.0.1,1;Database=Optima;User Id=sa;Password=x;Encrypt=False;Connect Timeout=2",
            CompanyName = "DEMO",
            ApplicationUserLogin = "ADMIN",
            ApplicationUserPassword = password,
        });

        // IsAlive is expected true in every row, including those where one of the two checks
        // fails.
        Assert.True(result.IsAlive);
        Assert.Equal((dbExpected, apiExpected), (result.DbConnectionSuccess, result.ApiConnectionSuccess));
        Assert.Equal(dbExpected, result.DbConnectionExceptionMessage is null);
        Assert.Equal(apiExpected, result.ApiConnectionExceptionMessage is null);
        if (!apiExpected)
            Assert.Contains("cannot log in to company DEMO", result.ApiConnectionExceptionMessage);
    }

    [Fact]
    public async Task WebHostAnswersTheProductsRouteWithEveryFieldOfTheImports()
    {
        _db.Execute("insert into Towary (Twr_TwrId, Twr_Kod, Twr_Nazwa, Twr_JM, Twr_WagaKG) values (10, 'T1', 'Towar 1', 'szt', 0.5);");
        await using var factory = new WebApplicationFactory<Program>();
        using var client = factory.CreateClient();

        var response = await client.PostAsJsonAsync("/products/export", new { connectionString = _db.ConnectionString, pageSize = 10 });

        response.EnsureSuccessStatusCode();
        // The response body is a JSON array, and the first element is the only product seeded.
        var product = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement[0];
        // Product id 10 comes back as the string "10", nested inside the reference object.
        Assert.Equal("10", product.GetProperty("reference").GetProperty("reference").GetString());
        // Twr_WagaKG of 0.5 is expected as weightInGrams 500, that is 0.5 times 1000.
        Assert.Equal(500m, product.GetProperty("entity").GetProperty("weightInGrams").GetDecimal());
    }
}
