/*
 * Tests exporting purchase documents flagged for WMS, and writing the WMS number and state back as
 * document attributes. The constructor seeds the shared dictionary and product rows, two
 * warehouses, one supplier, and five documents with lines and attributes. Document 204 has no WMS
 * action attribute, so it is the one that must not be exported. Export settings enable all four
 * document kinds by default, and each test switches off or deletes what it needs. The state tests
 * write to document 200 and read its attribute rows back in id order.
 */
using EasyStorage.Common.Infrastructure.BusinessErrors.Exceptions;
using EasyStorage.Common.Modules.Purchase.Purchase;
using EasyStorage.Integration.Common.Modules.Purchase.Purchase;
using EasyStorage.Integration.Common.Modules.Warehouse.Warehouse;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Purchase.Purchase.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Update;
using Xunit;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

public class PurchaseTests : IDisposable
{
    private readonly OptimaDatabase _db = new();

    public PurchaseTests()
    {
        // Document 202 has a source and a target warehouse and no contractor; 203 has only
        // warehouse 2 and no contractor. Only 200 and 201 carry the UWAGI comment attribute.
        _db.Execute(Seed.Dictionary + Seed.Products + """
            insert into Magazyny values (1, 'MAG', 'Magazyn główny'), (2, 'MAG2', 'Drugi');
            insert into Kontrahenci values (1, 'DOST', 'Dostawca', 'Hurt', 'SA', 'DE', null);
            insert into TraNag (TrN_TrNID, TrN_NumerPelny, TrN_NumerObcy, TrN_TypDokumentu, TrN_MagZrdId, TrN_MagDocId, TrN_PodID, TrN_OdbID) values
                (200, 'PZ/1', null, 307, 1, null, 1, 1), (201, 'FZ/1', 'EXT-7', 301, 1, null, 1, 1),
                (202, 'MM/5', null, 312, 1, 2, null, null), (203, 'PW/1', null, 303, 2, null, null, null),
                (204, 'PZ/2', null, 307, 1, null, 1, 1);
            insert into TraElem (TrE_TrNId, TrE_TwrId, TrE_TwrKod, TrE_TwrNazwa, TrE_Ilosc) values
                (200, 10, 'T1', 'Towar 1', 5), (200, 11, 'Z1', 'Zestaw', 1), (201, 10, 'T1', 'Towar 1', 2),
                (202, 10, 'T1', 'Towar 1', 3), (203, 10, 'T1', 'Towar 1', 4), (204, 10, 'T1', 'Towar 1', 1);
            insert into DokAtrybuty (DAt_Kod, DAt_DeAId, DAt_TrNId, DAt_WartoscTxt) values
                ('WMS_AKCJA', 1, 200, 'WYSLIJ'), ('WMS_AKCJA', 1, 201, 'WYSLIJ'), ('WMS_AKCJA', 1, 202, 'WYSLIJ'),
                ('WMS_AKCJA', 1, 203, 'WYSLIJ'), ('UWAGI', 5, 201, 'Pilne'), ('UWAGI', 5, 200, 'Rampa 2');
            """);
    }

    public void Dispose() => _db.Dispose();

    /// <summary>
    /// These codes and values must match the seeded DefAtrybuty and DefAtrElem rows;
    /// MissingSendToWmsDictionaryValueFails shows what happens when one is absent.
    /// </summary>
    private OptimaGetPurchasesForExportSettings ExportSettings() => new()
    {
        ConnectionString = _db.ConnectionString,
        CommentAttributeNames = ["UWAGI"],
        ExportPz = true,
        ExportPwPwp = true,
        ExportFz = true,
        ExportMm = true,
        WmsActionText = "WMS_AKCJA",
        SendToWmsText = "WYSLIJ",
        WmsProductSetAsProductAttributeName = "ZESTAW_JAKO_TOWAR",
        WmsProductSetAsProductAttributeValue = "TAK",
        MaxResults = 100,
    };

    private OptimaUpdatePurchaseStateSettings StateSettings(PurchaseState state) => new()
    {
        ConnectionString = _db.ConnectionString,
        PurchaseDocumentId = 200,
        EsPurchaseNumber = "DOS/3",
        EsPurchaseState = state,
        WmsActionText = "WMS_AKCJA",
        WmsNumberText = "WMS_NUMER",
        WmsStateText = "WMS_STAN",
    };

    /// <summary>
    /// Unwraps each result as a successful ImportEntity; an error entry would make the cast throw
    /// and fail the test.
    /// </summary>
    private async Task<List<PurchaseImport>> Export(OptimaGetPurchasesForExportSettings settings)
        => (await _db.Get<IPurchaseExportService>().ExportPurchasesProducts(settings))
            .Select(s => (PurchaseImport)((ImportEntity<PurchaseImportEntityReference, IPurchaseImport>)s).Entity).ToList();

    [Fact]
    public async Task ExportsPurchasesMarkedForWms()
    {
        var purchases = await Export(ExportSettings());

        // 204 is left out because it has no WMS action attribute, and the expected order matches
        // id order.
        Assert.Equal(["PZ/1", "FZ/1", "MM/5", "PW/1"], purchases.Select(p => p.Number));
        var pz = purchases[0];
        Assert.Equal(new PurchaseImportEntityReference("200", "PZ/1"), pz.Reference);
        Assert.Equal(("1", "Dostawca Hurt SA"), (pz.Supplier.Reference, pz.Supplier.Name));
        // The description is the external number, null for PZ/1, then a space and the comment
        // attribute, hence the leading space; compare "EXT-7 Pilne" for the FZ document.
        Assert.Equal(" Rampa 2", pz.Description);
        // Product 11 has Twr_Produkt 1, so it comes back as a set line, and its EAN is null
        // because Twr_EAN is null in the seed.
        Assert.Equal(new object[] { new PurchaseProductImport("10", "590001", "T1", 5, null), new PurchaseProductSetImport("11", null, "Z1", 1, null) }, pz.Items);
        // For document 202, target warehouse 2 is the only warehouse listed, while source
        // warehouse 1 is reported as the supplier.
        Assert.Equal(new WarehouseImport("MAG2", "Drugi"), Assert.Single(purchases[2].Warehouses));
        Assert.Equal(("1", "Magazyn główny"), (purchases[2].Supplier.Reference, purchases[2].Supplier.Name));
        // Document 203 has no contractor either, so its only warehouse, 2, is reported as the
        // supplier.
        Assert.Equal(("2", "Drugi"), (purchases[3].Supplier.Reference, purchases[3].Supplier.Name));
    }

    [Fact]
    public async Task FzDescriptionStartsWithTheExternalNumber()
    {
        var settings = ExportSettings();
        settings.ExportPz = settings.ExportPwPwp = settings.ExportMm = false;

        var fz = Assert.Single(await Export(settings));

        Assert.Equal("EXT-7 Pilne", fz.Description);
    }

    [Fact]
    public async Task NoDocumentTypeEnabledReturnsNothing()
    {
        var settings = ExportSettings();
        settings.ExportPz = settings.ExportPwPwp = settings.ExportFz = settings.ExportMm = false;
        // The address reaches no server, so an empty result shows that no query runs when every
        // document kind is switched off.
        settings.ConnectionString = "Server=127.0.0.1,1;Encrypt=False";

        Assert.Empty(await Export(settings));
    }

    [Fact]
    public async Task MissingSendToWmsDictionaryValueFails()
    {
        // Removing the dictionary value that the settings name as SendToWmsText is expected to
        // fail the whole export with a specific exception rather than return an empty list.
        _db.Execute("delete from DefAtrElem where DAE_Wartosc = 'WYSLIJ'");

        await Assert.ThrowsAsync<ExternalIntegrationWmsActionFieldSendtoWmsValueDoesNotExistException>(() => Export(ExportSettings()));
    }

    [Fact]
    public async Task WritesWmsStateBackAndUpdatesItOnTheNextRun()
    {
        var service = _db.Get<IUpdatePurchaseStateService>();

        // Two runs are expected to leave one WMS_NUMER row and one WMS_STAN row, with the second
        // run's state replacing the first and the action value switched from WYSLIJ to WMS.
        Assert.True(await service.UpdateStateFromSql(StateSettings(PurchaseState.New)));
        Assert.True(await service.UpdateStateFromSql(StateSettings(PurchaseState.Completed)));

        Assert.Equal(["WMS_AKCJA=WMS", "UWAGI=Rampa 2", "WMS_NUMER=DOS/3", "WMS_STAN=COMPLETED"],
            _db.Column("select DAt_Kod || '=' || DAt_WartoscTxt from DokAtrybuty where DAt_TrNId = 200 order by DAt_DAtId"));
    }

    [Fact]
    public async Task MissingStateAttributeFailsBeforeAnythingIsWritten()
    {
        // Without the state attribute definition, the update is expected to throw before it
        // touches the action attribute or adds rows, so only the two seeded rows remain.
        _db.Execute("delete from DefAtrybuty where DeA_Kod = 'WMS_STAN'");

        await Assert.ThrowsAsync<ExternalIntegrationWmsStateFieldDoesNotExistException>(
            () => _db.Get<IUpdatePurchaseStateService>().UpdateStateFromSql(StateSettings(PurchaseState.New)));
        Assert.Equal(["WMS_AKCJA=WYSLIJ", "UWAGI=Rampa 2"],
            _db.Column("select DAt_Kod || '=' || DAt_WartoscTxt from DokAtrybuty where DAt_TrNId = 200 order by DAt_DAtId"));
    }
}
