namespace EasyStorage.Common.Modules.Purchase.Purchase;

/// <summary>
/// State of a document on the warehouse side, as the warehouse reports it; the text written back
/// for each member is in Resources/PurchaseState.resx.
/// </summary>
public enum PurchaseState
{
    New,
    InProgress,
    Completed,
}
