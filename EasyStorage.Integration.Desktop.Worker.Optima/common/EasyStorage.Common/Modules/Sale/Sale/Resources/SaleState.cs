using System.Resources;

namespace EasyStorage.Common.Modules.Sale.Sale.Resources;

/// <summary>
/// The texts of SaleState members, from SaleState.resx beside this file.
/// </summary>
public static class SaleState
{
    public static ResourceManager ResourceManager { get; } = new("EasyStorage.Common.Modules.Sale.Sale.Resources.SaleState", typeof(SaleState).Assembly);
}
