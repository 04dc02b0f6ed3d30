/*
 * One query row per component of a product set. The set's id, code, name and default EAN repeat
 * next to one component's id and quantity. Dapper fills each property from the column alias with
 * the same name.
 */
using EasyStorage.Integration.Common.Modules.Stock.Shared;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Models
{
    public class ProductSetDbModel
    {
        public int Twr_TwrId { get; set; }
        public string Twr_Kod { get; set; }
        public string Twr_Nazwa { get; set; }
        public string TwE_EAN { get; set; }
        public int Component_Twr_TwrId { get; set; }
        public double Component_IloscJM { get; set; }

        /// <summary>
        /// Holds the query's CASE result of 1 or 0, cast to this enum type.
        /// </summary>
        public StockImportEntityTypeEnum Component_Twr_Produkt { get; set; }
    }
}
