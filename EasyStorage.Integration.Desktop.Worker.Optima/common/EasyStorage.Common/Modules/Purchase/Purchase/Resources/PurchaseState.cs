using System.Resources;

namespace EasyStorage.Common.Modules.Purchase.Purchase.Resources;

/// <summary>
/// The texts of PurchaseState members, from PurchaseState.resx beside this file.
/// </summary>
public static class PurchaseState
{
    public static ResourceManager ResourceManager { get; } = new("EasyStorage.Common.Modules.Purchase.Purchase.Resources.PurchaseState", typeof(PurchaseState).Assembly);
}
