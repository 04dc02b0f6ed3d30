namespace EasyStorage.Common.Modules.Sale.Sale;

/// <summary>
/// State of a document on the warehouse side, as the warehouse reports it; the text written back
/// for each member is in Resources/SaleState.resx.
/// </summary>
public enum SaleState
{
    New,
    InProgress,
    Completed,
}
