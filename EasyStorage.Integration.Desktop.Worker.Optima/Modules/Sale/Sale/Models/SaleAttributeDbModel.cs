/*
 * One non-empty comment-attribute value of a document, keyed by document id.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Models
{
    public class SaleAttributeDbModel
    {
        public int DocumentId { get; set; }
        public string AttributeValue { get; set; }
    }
}
