/*
 * Tests three sale-side operations: exporting documents flagged for WMS, finding a sale by its
 * number, and writing the WMS number and state back. The constructor seeds document 100
 * (WZ/1/2024) with two lines, a WMS action and comment attribute, and a relation to invoice
 * document 90. It also adds an operator row in the separate configuration database, whose code is
 * expected as the responsible person. Tests vary ExportSettings to switch document kinds and the
 * rule for WZ documents without the send-to-WMS attribute. They then compare the imported models,
 * the web host's JSON, or document 100's attribute rows.
 */
using System.Net.Http.Json;
using System.Text.Json;
using EasyStorage.Common.Infrastructure.BusinessErrors.Exceptions;
using EasyStorage.Common.Modules.Sale.Sale;
using EasyStorage.Integration.Common.Modules.Sale.Sale;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Update;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

public class SaleTests : IDisposable
{
    private readonly OptimaDatabase _db = new();

    public SaleTests()
    {
        // Warehouse 2 has an empty name, which the RW, MM and RO test relies on to show its symbol
        // being used as a customer name.
        _db.Execute(Seed.Dictionary + Seed.Products + """
            insert into Magazyny values (1, 'MAG', 'Magazyn główny'), (2, 'MAG2', '');
            insert into Kontrahenci values (1, 'ACME', 'Acme', 'sp.', 'z o.o.', 'PL', 1);
            insert into TraNag (TrN_TrNID, TrN_NumerPelny, TrN_TypDokumentu, TrN_MagZrdId, TrN_MagDocId, TrN_DataDok, TrN_PodID, TrN_OdbID)
                values (90, 'FA/1/2024', 302, 1, null, '2024-05-01', 1, 1), (91, 'FA/2/2024', 302, 1, null, '2024-05-01', 1, 1),
                       (100, 'WZ/1/2024', 306, 1, null, '2024-05-01 10:00:00', 1, 1);
            insert into TraElem (TrE_TrNId, TrE_TwrId, TrE_TwrKod, TrE_TwrNazwa, TrE_Ilosc) values
                (100, 10, 'T1', 'Towar 1', 2), (100, 11, 'Z1', 'Zestaw', 1);
            insert into TraNagRelacje (TrR_TrNId, TrR_FaId) values (100, 90);
            insert into DokAtrybuty (DAt_Kod, DAt_DeAId, DAt_TrNId, DAt_WartoscTxt) values
                ('WMS_AKCJA', 1, 100, 'WYSLIJ'), ('UWAGI', 5, 100, 'Pilne');
            """);
        // The operator goes into the configuration database, whose name the export receives
        // through OptimaConfigurationDatabaseName rather than through the company connection
        // string.
        _db.Execute("insert into Operatorzy values (1, 'JKOWAL', 'Kowalski');", configuration: true);
    }

    public void Dispose() => _db.Dispose();

    private OptimaGetSalesForExportSettings ExportSettings() => new()
    {
        ConnectionString = _db.ConnectionString,
        OptimaConfigurationDatabaseName = OptimaDatabase.ConfigurationName,
        ExportWz = true,
        WzOnlyWithSendToEsWmsAttribute = true,
        CommentAttributeNames = ["UWAGI"],
        WzWithoutSentToEsWmsAttributeWarehousesReferences = [],
        WmsActionText = "WMS_AKCJA",
        SendToWmsText = "WYSLIJ",
        WmsProductSetAsProductAttributeName = "ZESTAW_JAKO_TOWAR",
        WmsProductSetAsProductAttributeValue = "TAK",
        MaxResults = 100,
    };

    private OptimaUpdateSaleStateSettings StateSettings(SaleState state) => new()
    {
        ConnectionString = _db.ConnectionString,
        SaleDocumentId = 100,
        EsSaleNumber = "ES/77",
        EsSaleState = state,
        WmsActionText = "WMS_AKCJA",
        WmsNumberText = "WMS_NUMER",
        WmsStateText = "WMS_STAN",
    };

    private async Task<List<SaleImport>> Export(OptimaGetSalesForExportSettings settings)
        => (await _db.Get<ISaleExportService>().ExportSalesStockItems(settings))
            .Select(s => (SaleImport)((ImportEntity<SaleImportEntityReference, ISaleImport>)s).Entity).ToList();

    /// <summary>
    /// Document 100's attribute rows as code=value in insertion order, used to check what a state
    /// update wrote.
    /// </summary>
    private List<string> Attributes() => _db.Column("select DAt_Kod || '=' || DAt_WartoscTxt from DokAtrybuty where DAt_TrNId = 100 order by DAt_DAtId");

    [Fact]
    public async Task ExportsWzMarkedForWms()
    {
        var sale = Assert.Single(await Export(ExportSettings()));

        Assert.Equal(new SaleImportEntityReference("100", "WZ/1/2024"), sale.Reference);
        // The comment is the related invoice number, a space, then the UWAGI attribute value.
        Assert.Equal("FA/1/2024 Pilne", sale.Comment);
        Assert.Equal("JKOWAL", sale.ResponsiblePerson);
        Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), sale.CreateDate);
        // The invoice customer reference joins a prefix, the contractor code and the document id:
        // "I / ACME / 100".
        Assert.Equal("I / ACME / 100", sale.InvoiceCustomer.Reference);
        // Product 11 is seeded with Twr_Produkt 1, so it becomes a set line with a null EAN.
        Assert.Equal(new object[] { new SaleProductImport("10", "590001", "T1", 2), new SaleProductSetImport("11", null, "Z1", 1) }, sale.Items);
        Assert.False(sale.WithoutSendToWmsAttribute);
    }

    [Fact]
    public async Task WebHostNamesTheKindOfEachSaleLine()
    {
        await using var factory = new WebApplicationFactory<Program>();
        using var client = factory.CreateClient();

        // Posting the settings object itself checks that the route binds these settings from JSON.
        var response = await client.PostAsJsonAsync("/sales/export", ExportSettings());

        response.EnsureSuccessStatusCode();
        var items = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement[0].GetProperty("entity").GetProperty("items");
        // $type names the concrete line class, so a reader of the JSON can tell product lines from
        // set lines in the mixed list.
        Assert.Equal(["SaleProductImport", "SaleProductSetImport"], items.EnumerateArray().Select(i => i.GetProperty("$type").GetString()));
    }

    [Fact]
    public async Task ExportsWzWithoutAttributeAboveIdFromListedWarehousesNotYetInWms()
    {
        // 101 and 103 sit in MAG above id 100, and 102 sits in MAG2; 103 already carries the WMS
        // value, and only 101 has no WMS action attribute at all.
        _db.Execute("""
            insert into TraNag (TrN_TrNID, TrN_NumerPelny, TrN_TypDokumentu, TrN_MagZrdId, TrN_DataDok, TrN_PodID, TrN_OdbID) values
                (101, 'WZ/2/2024', 306, 1, '2024-05-02', 1, 1), (102, 'WZ/3/2024', 306, 2, '2024-05-02', 1, 1),
                (103, 'WZ/4/2024', 306, 1, '2024-05-02', 1, 1);
            insert into TraElem (TrE_TrNId, TrE_TwrId, TrE_TwrKod, TrE_Ilosc) values (101, 10, 'T1', 1), (102, 10, 'T1', 1), (103, 10, 'T1', 1);
            insert into DokAtrybuty (DAt_Kod, DAt_DeAId, DAt_TrNId, DAt_WartoscTxt) values ('WMS_AKCJA', 1, 103, 'WMS');
            """);
        var settings = ExportSettings();
        settings.WzOnlyWithSendToEsWmsAttribute = false;
        settings.WzFromIdWithoutSentToEsWmsAttribute = 100;
        settings.WzWithoutSentToEsWmsAttributeWarehousesReferences = ["MAG"];

        // Only 101 is expected: 102 is in a warehouse that is not listed, and 103 already has an
        // action attribute.
        var sale = Assert.Single(await Export(settings));

        Assert.Equal("WZ/2/2024", sale.Number);
        Assert.True(sale.WithoutSendToWmsAttribute);
        // A starting id of 0 is expected to throw, as missing data for a first import, rather than
        // export every document without the attribute.
        settings.WzFromIdWithoutSentToEsWmsAttribute = 0;
        await Assert.ThrowsAsync<ExternalIntegrationNoDocumentDataForFirstImportException>(() => Export(settings));
    }

    [Fact]
    public async Task ExportsRwMmAndRoMarkedForWmsWithWarehousesAsCustomers()
    {
        // RW/1 and RWS/1 have no contractor, MM/1 moves stock from warehouse 1 to warehouse 2, and
        // RO/1 has contractor 1.
        _db.Execute("""
            insert into TraNag (TrN_TrNID, TrN_NumerPelny, TrN_TypDokumentu, TrN_MagZrdId, TrN_MagDocId, TrN_DataDok, TrN_PodID, TrN_OdbID) values
                (110, 'RW/1', 304, 1, null, '2024-05-03', null, null), (111, 'MM/1', 312, 1, 2, '2024-05-03', null, null),
                (112, 'RO/1', 308, 1, null, '2024-05-03', 1, 1), (113, 'RWS/1', 318, 2, null, '2024-05-03', null, null);
            insert into TraElem (TrE_TrNId, TrE_TwrId, TrE_TwrKod, TrE_Ilosc) values (110, 10, 'T1', 1), (111, 10, 'T1', 3), (112, 10, 'T1', 1), (113, 10, 'T1', 1);
            insert into DokAtrybuty (DAt_Kod, DAt_DeAId, DAt_TrNId, DAt_WartoscTxt) values
                ('WMS_AKCJA', 1, 110, 'WYSLIJ'), ('WMS_AKCJA', 1, 111, 'WYSLIJ'), ('WMS_AKCJA', 1, 112, 'WYSLIJ'), ('WMS_AKCJA', 1, 113, 'WYSLIJ');
            """);
        var settings = ExportSettings();
        settings.ExportWz = false;
        settings.ExportRwrws = true;
        settings.ExportMm = true;
        settings.ExportRo = true;

        var sales = await Export(settings);

        Assert.Equal(["RW/1", "MM/1", "RO/1", "RWS/1"], sales.Select(s => s.Number));
        // With no contractor, the source warehouse symbol MAG takes the contractor code's place in
        // the reference.
        Assert.Equal("I / MAG / 110", sales[0].InvoiceCustomer.Reference);
        // The MM shipping customer is target warehouse 2, named by its symbol because its name is
        // empty.
        Assert.Equal(("S / MAG2 / 111", "MAG2"), (sales[1].ShippingCustomer.Reference, sales[1].ShippingCustomer.Name));
        // RO/1 has a contractor, so the ACME code appears, with the S prefix for the shipping
        // customer.
        Assert.Equal("S / ACME / 112", sales[2].ShippingCustomer.Reference);
        // RWS/1's source warehouse 2 has an empty name, so its symbol becomes the invoice customer
        // name.
        Assert.Equal("MAG2", sales[3].InvoiceCustomer.Name);
    }

    [Fact]
    public async Task TakesItemsFromTheFirstRelatedDocumentAndAllRelatedNumbersIntoTheComment()
    {
        // A second relation adds FA/2/2024, which has no lines of its own.
        _db.Execute("insert into TraNagRelacje (TrR_TrNId, TrR_FaId) values (100, 91);");

        var sale = Assert.Single(await Export(ExportSettings()));

        // Both related numbers are joined with a comma before the attribute text, and the item
        // count stays at the two lines already counted.
        Assert.Equal("FA/1/2024,FA/2/2024 Pilne", sale.Comment);
        Assert.Equal(2, sale.Items.Count);
    }

    [Fact]
    public async Task NoDocumentTypeEnabledReturnsNothing()
    {
        var settings = ExportSettings();
        settings.ExportWz = false;
        // The address reaches no server, so an empty result shows that nothing is queried when the
        // only enabled kind is switched off.
        settings.ConnectionString = "Server=127.0.0.1,1;Encrypt=False";

        Assert.Empty(await Export(settings));
    }

    [Fact]
    public async Task FindsSaleReferenceByNumber()
    {
        var service = _db.Get<ISaleExportService>();

        // The lowercase number still finds document 100, so the lookup ignores case; an unknown
        // number yields "0" rather than null or an exception.
        Assert.Equal("100", await service.GetSaleReference(new OptimaGetSaleReferenceSettings { ConnectionString = _db.ConnectionString, SaleNumber = "wz/1/2024" }));
        Assert.Equal("0", await service.GetSaleReference(new OptimaGetSaleReferenceSettings { ConnectionString = _db.ConnectionString, SaleNumber = "WZ/9" }));
    }

    [Fact]
    public async Task WritesWmsStateBack()
    {
        Assert.True(await _db.Get<IUpdateSaleStateService>().UpdateStateFromSql(StateSettings(SaleState.InProgress)));

        // The action value changes from WYSLIJ to WMS in place, and the number and state are added
        // as new rows after the seeded ones.
        Assert.Equal(["WMS_AKCJA=WMS", "UWAGI=Pilne", "WMS_NUMER=ES/77", "WMS_STAN=IN_PROGRESS"], Attributes());
    }

    [Fact]
    public async Task LeavesNewSaleAlreadyInWmsUnchanged()
    {
        var service = _db.Get<IUpdateSaleStateService>();
        // The first run puts the sale into WMS as in progress; the second run, with New, is
        // expected to change nothing.
        await service.UpdateStateFromSql(StateSettings(SaleState.InProgress));

        await service.UpdateStateFromSql(StateSettings(SaleState.New));

        Assert.Equal(["WMS_AKCJA=WMS", "UWAGI=Pilne", "WMS_NUMER=ES/77", "WMS_STAN=IN_PROGRESS"], Attributes());
    }

    [Fact]
    public async Task MissingInWmsDictionaryValueFailsBeforeAnythingIsWritten()
    {
        // Deleting the in-WMS dictionary value is expected to make the update throw before any
        // write, so the two seeded rows stay as they were.
        _db.Execute("delete from DefAtrElem where DAE_Wartosc = 'WMS'");

        await Assert.ThrowsAsync<ExternalIntegrationWmsActionFieldInWmsValueDoesNotExistException>(
            () => _db.Get<IUpdateSaleStateService>().UpdateStateFromSql(StateSettings(SaleState.Completed)));
        Assert.Equal(["WMS_AKCJA=WYSLIJ", "UWAGI=Pilne"], Attributes());
    }
}
