namespace EasyStorage.Common.Modules.Stock.MeasurementUnit;

/// <summary>
/// A unit of measure known to the warehouse, by its symbol.
/// </summary>
public record MeasurementUnit(string Symbol);

public static class MeasurementUnits
{
    public static readonly MeasurementUnit ProductEach = new("pcs");
    public static readonly MeasurementUnit ProductSquareMeter = new("m2");
    public static readonly MeasurementUnit WeightKilogram = new("kg");
    public static readonly MeasurementUnit VolumeLitre = new("l");
    public static readonly MeasurementUnit SizeMetre = new("m");
}
