namespace EasyStorage.Integration.Common.Shared.Consts;

public static class ImportConsts
{
    /// <summary>
    /// The action attribute value that marks a document as taken into the warehouse system.
    /// </summary>
    public static string GetInWmsTextDefault() => "WMS";
}
