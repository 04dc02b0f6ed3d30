/*
 * One row of the product query in ProductDbService: a product's own columns joined with one of its
 * barcodes, its contractor, its group and its brand.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Models;

public class ProductWithAdditionalBarcodeDbModel
{
    public int Twr_TwrId { get; set; }
    public string Twr_Kod { get; set; }
    public string Twr_Nazwa { get; set; }
    /// <summary>
    /// Null when the product has no EAN row; a product with several EANs appears once per EAN, with
    /// its other columns repeated.
    /// </summary>
    public string TwE_EAN { get; set; }
    public bool TwE_Domyslny { get; set; }
    public string Twr_Opis { get; set; }
    public string Knt_Kod { get; set; }
    public string Knt_Nazwa1 { get; set; }
    public decimal Twr_WagaKG { get; set; }
    public string Twr_JM { get; set; }
    public int? TwG_GIDNumer { get; set; }
    public string TwG_Nazwa { get; set; }
    public string Twr_NumerKat { get; set; }
    public string Mrk_Nazwa { get; set; }
}
