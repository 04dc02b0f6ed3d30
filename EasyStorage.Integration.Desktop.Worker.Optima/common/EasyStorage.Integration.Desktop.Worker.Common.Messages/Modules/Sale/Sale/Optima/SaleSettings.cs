using EasyStorage.Common.Modules.Sale.Sale;

namespace EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Sale.Sale.Optima;

/// <summary>
/// Which sale documents to export: each document type has its own switch, and WZ documents are
/// taken either by their send-to-WMS attribute or, without it, above WzFromIdWithoutSentToEsWmsAttribute
/// from the listed warehouses.
/// </summary>
public class OptimaGetSalesForExportSettings
{
    public string ConnectionString { get; set; }
    public string OptimaConfigurationDatabaseName { get; set; }
    public bool ExportWz { get; set; }
    public bool WzOnlyWithSendToEsWmsAttribute { get; set; }
    public int WzFromIdWithoutSentToEsWmsAttribute { get; set; }
    public string[] CommentAttributeNames { get; set; }
    public List<string> WzWithoutSentToEsWmsAttributeWarehousesReferences { get; set; }
    public bool ExportRwrws { get; set; }
    public bool ExportMm { get; set; }
    public bool ExportRo { get; set; }
    public string WmsActionText { get; set; }
    public string SendToWmsText { get; set; }
    public string WmsProductSetAsProductAttributeName { get; set; }
    public string WmsProductSetAsProductAttributeValue { get; set; }
    public int MaxResults { get; set; }
}

public class OptimaGetSaleReferenceSettings
{
    public string ConnectionString { get; set; }
    public string SaleNumber { get; set; }
}

/// <summary>
/// The warehouse's number and state of one sale document, to be written as its attributes.
/// </summary>
public class OptimaUpdateSaleStateSettings
{
    public string ConnectionString { get; set; }
    public int SaleDocumentId { get; set; }
    public string EsSaleNumber { get; set; }
    public SaleState EsSaleState { get; set; }
    public string WmsActionText { get; set; }
    public string WmsNumberText { get; set; }
    public string WmsStateText { get; set; }
}
