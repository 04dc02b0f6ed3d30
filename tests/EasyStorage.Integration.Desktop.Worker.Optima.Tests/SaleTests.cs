using EasyStorage.Integration.Common.Modules.Sale.Sale;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Export;
using Xunit;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

public class SaleTests : IDisposable
{
    private readonly OptimaDatabase _db = new();

    public SaleTests()
    {
        _db.Execute(Seed.Dictionary + Seed.Products + """
            insert into Magazyny values (1, 'MAG', 'Magazyn główny'), (2, 'MAG2', '');
            insert into Kontrahenci values (1, 'ACME', 'Acme', 'sp.', 'z o.o.', 'PL', 1);
            insert into TraNag (TrN_TrNID, TrN_NumerPelny, TrN_TypDokumentu, TrN_MagZrdId, TrN_MagDocId, TrN_DataDok, TrN_PodID, TrN_OdbID, TrN_PodMiasto)
                values (90, 'FA/1/2024', 302, 1, null, '2024-05-01', 1, 1, 'Kraków'),
                       (100, 'WZ/1/2024', 306, 1, null, '2024-05-01 10:00:00', 1, 1, 'Kraków');
            insert into TraElem (TrE_TrEID, TrE_TrNId, TrE_TwrId, TrE_TwrKod, TrE_TwrNazwa, TrE_Ilosc) values
                (1000, 100, 10, 'T1', 'Towar 1', 2), (1001, 100, 11, 'Z1', 'Zestaw', 1);
            insert into TraNagRelacje (TrR_TrNId, TrR_FaId) values (100, 90);
            insert into DokAtrybuty (DAt_Kod, DAt_DeAId, DAt_TrNId, DAt_WartoscTxt) values
                ('WMS_AKCJA', 1, 100, 'WYSLIJ'), ('UWAGI', 5, 100, 'Pilne');
            """);
        _db.Execute("insert into Operatorzy values (1, 'JKOWAL', 'Kowalski');", configuration: true);
    }

    public void Dispose() => _db.Dispose();

    private OptimaGetSalesForExportSettings Settings() => new()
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

    [Fact]
    public async Task ExportsWzMarkedForWms()
    {
        var sales = await _db.Get<ISaleExportService>().ExportSalesStockItems(Settings());

        var sale = (SaleImport)((ImportEntity<SaleImportEntityReference, ISaleImport>)Assert.Single(sales)).Entity;
        Assert.Equal(new SaleImportEntityReference("100", "WZ/1/2024"), sale.Reference);
        Assert.Equal("FA/1/2024 Pilne", sale.Comment);
        Assert.Equal("JKOWAL", sale.ResponsiblePerson);
        Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), sale.CreateDate);
        Assert.Equal(new object[] { new SaleProductImport("10", "590001", "T1", 2), new SaleProductSetImport("11", null, "Z1", 1) }, sale.Items);
    }
}
