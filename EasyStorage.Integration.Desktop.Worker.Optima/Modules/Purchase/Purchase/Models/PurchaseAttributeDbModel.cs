/*
 * Holds one non-empty comment attribute text and the id of the document it belongs to.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Models;

public class PurchaseAttributeDbModel
{
    public int Gid { get; set; }

    public string? AttributeValue { get; set; }
}
