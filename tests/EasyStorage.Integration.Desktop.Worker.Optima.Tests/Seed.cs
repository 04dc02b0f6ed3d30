namespace EasyStorage.Integration.Desktop.Worker.Optima.Tests;

/// <summary>
/// Rows most tests share: the WMS attribute definitions with their dictionary values, and a few
/// products.
/// </summary>
public static class Seed
{
    public const string Dictionary = """
        insert into DefAtrybuty values (1, 'WMS_AKCJA'), (2, 'WMS_NUMER'), (3, 'WMS_STAN'), (4, 'ZESTAW_JAKO_TOWAR'), (5, 'UWAGI');
        insert into DefAtrElem (DAE_DeAId, DAE_Wartosc) values (1, 'WYSLIJ'), (1, 'WMS');
        """;

    public const string Products = """
        insert into Towary (Twr_TwrId, Twr_Kod, Twr_Nazwa, Twr_EAN, Twr_JM, Twr_Produkt) values
            (10, 'T1', 'Towar 1', '590001', 'szt', 0), (11, 'Z1', 'Zestaw', null, 'szt', 1);
        """;
}
