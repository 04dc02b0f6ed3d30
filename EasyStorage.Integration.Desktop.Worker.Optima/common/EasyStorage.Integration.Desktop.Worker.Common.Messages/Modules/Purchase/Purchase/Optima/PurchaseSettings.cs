using EasyStorage.Common.Modules.Purchase.Purchase;

namespace EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Purchase.Purchase.Optima;

/// <summary>
/// Which purchase documents carrying the send-to-WMS attribute to export, one switch per type.
/// </summary>
public class OptimaGetPurchasesForExportSettings
{
    public string ConnectionString { get; set; }
    public string[] CommentAttributeNames { get; set; }
    public bool ExportPz { get; set; }
    public bool ExportPwPwp { get; set; }
    public bool ExportFz { get; set; }
    public bool ExportMm { get; set; }
    public string WmsActionText { get; set; }
    public string SendToWmsText { get; set; }
    public string WmsProductSetAsProductAttributeName { get; set; }
    public string WmsProductSetAsProductAttributeValue { get; set; }
    public int MaxResults { get; set; }
}

/// <summary>
/// The warehouse's delivery number and state of one purchase document, to be written as its
/// attributes.
/// </summary>
public class OptimaUpdatePurchaseStateSettings
{
    public string ConnectionString { get; set; }
    public int PurchaseDocumentId { get; set; }
    public string EsPurchaseNumber { get; set; }
    public PurchaseState EsPurchaseState { get; set; }
    public string WmsActionText { get; set; }
    public string WmsNumberText { get; set; }
    public string WmsStateText { get; set; }
}
