/*
 * Reads products and stock levels from the Optima database with Dapper over SqlClient. Get either
 * runs one paged query or splits an explicit id list into batches, and passes each request to
 * GetProductsInternal. GetProductsInternal resolves the attribute id through the injected
 * dictionary service, then runs a CTE that pages distinct product ids followed by a select that
 * joins their details. GetStockInventory works on its own and sums available quantity per product
 * and warehouse. Each method opens and closes its own connection.
 */
using System.Threading.Tasks;
using Dapper;
using EasyStorage.Common.Modules.Stock.MeasurementUnit;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Stock.Optima;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Models;
using Microsoft.Data.SqlClient;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Administration.Dictionary.ES.Services;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Db;

public class ProductDbService
{
    private readonly IOptimaESActionDictionaryService _optimaESActionDictionaryService;

    public ProductDbService(IOptimaESActionDictionaryService optimaESActionDictionaryService)
    {
        _optimaESActionDictionaryService = optimaESActionDictionaryService;
    }

    /// <summary>
    /// Without an id list, one paged query returns products whose id is greater than
    /// importFromProductId. With ids, the ids are queried in batches of 1000 and the rows are
    /// concatenated; importFromProductId then has no effect, because the id filter replaces it.
    /// </summary>
    public async Task<List<ProductWithAdditionalBarcodeDbModel>> Get(string connectionString, int skip, int take,
        int importFromProductId, string wmsProductSetAsProductAttributeName, 
        string wmsProductSetAsProductAttributeValue, List<int>? importExactProductsIds)
    {
        if (importExactProductsIds == null || !importExactProductsIds.Any())
        {
            return await GetProductsInternal(connectionString, skip, take, importFromProductId,
                wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, importExactProductsIds);
        }

        var results = new List<ProductWithAdditionalBarcodeDbModel>(importExactProductsIds.Count());
        // Dapper expands a list parameter into one SQL parameter per item, and SQL Server accepts
        // at most 2100 parameters per command, so the list is cut into chunks below that limit.
        const int collectionOfParametersBatchSize = 1000;
        var productIdBatch = importExactProductsIds.Take(collectionOfParametersBatchSize).ToList();

        var collectionOfParametersBatchNumber = 0;

        while (productIdBatch.Any())
        {
            results.AddRange(await GetProductsInternal(connectionString, skip, take, importFromProductId,
                wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, productIdBatch));

            collectionOfParametersBatchNumber++;

            // Example: 2500 ids give batches of 1000, 1000 and 500. The next Skip(3000) returns
            // nothing, and the loop ends.
            productIdBatch = importExactProductsIds
                .Skip(collectionOfParametersBatchNumber * collectionOfParametersBatchSize)
                .Take(collectionOfParametersBatchSize).ToList();
        }

        return results;
    }

    /// <summary>
    /// Returns one row per product and barcode, ordered by product id. A product with three EAN
    /// rows yields three rows; a product with none yields one row.
    /// </summary>
    private async Task<List<ProductWithAdditionalBarcodeDbModel>> GetProductsInternal(string connectionString, int skip,
        int take, int importFromProductId, string wmsProductSetAsProductAttributeName,
        string wmsProductSetAsProductAttributeValue, List<int>? importExactProductsIds)
    {
        var productSetAsProductAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString,
            wmsProductSetAsProductAttributeName);

        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync();

        var sqlBuilder = new SqlBuilder();
        // The left join keeps every product. A is non-null only when the product has the resolved
        // attribute and its value, with spaces trimmed from both ends, equals the configured
        // value.
        sqlBuilder.LeftJoin(
            "[CALREBEX].[TwrAtrybuty] A on A.[TwA_TwrId] = Twr_TwrId and A.[TwA_DeAId] = @productSetAsProductAttributeId and LTRIM(RTRIM(A.[TwA_WartoscTxt])) = @productSetAsProductAttributeValue");
        // SqlBuilder joins the Where clauses with AND. This clause admits products with
        // Twr_Produkt equal to 0, and admits other products only when the attribute join matched.
        sqlBuilder.Where("(Twr_Produkt = 0 or A.[TwA_TwAId] is not null)");
        sqlBuilder.Where("Twr_Typ in @productTypes");
        sqlBuilder.Where("Twr_NieAktywny = 0");

        if (importExactProductsIds != null && importExactProductsIds.Any())
        {
            sqlBuilder.Where("Twr_TwrId in @productsIds");
        }
        else
        {
            sqlBuilder.Where("Twr_TwrId > @productId");
        }

        // Paging runs on distinct product ids before the barcode join, so take counts products
        // rather than rows. For example, take 100 yields 100 products even if they expand to 150
        // rows.
        var productIdsTemplate = sqlBuilder.AddTemplate(
            """
                                                    WITH ProductsId_CTE (Twr_TwrId)
                                                    AS
                                                    (
                                                        select distinct Twr_TwrId
                                                        from [CALREBEX].[Towary]
                                                        /**leftjoin**/
                                                        /**where**/  
                                                        order by Twr_TwrId
                                                        offset @skip rows
                                                        fetch next @take rows only
                                                    )                            
                                            """
        );

        // This builder has no clauses, so its template is used as written. It selects from
        // ProductsId_CTE, which the statement built above defines.
        var productsTemplate = new SqlBuilder().AddTemplate(
            @"
                                                    select P.Twr_TwrId
		                                                    ,P.Twr_Kod
		                                                    ,P.Twr_Nazwa
		                                                    ,TwE_EAN
		                                                    ,TwE_Domyslny
		                                                    ,P.Twr_Opis
		                                                    ,Knt_Kod
		                                                    ,Knt_Nazwa1
		                                                    ,P.Twr_WagaKG
                                                            ,P.Twr_JM
		                                                    ,G1.[TwG_GIDNumer]
		                                                    ,G1.TwG_Nazwa
                                                            ,P.Twr_NumerKat
                                                            ,M.Mrk_Nazwa
                                                        FROM [CALREBEX].[Towary] P
                                                        join ProductsId_CTE PId on P.Twr_TwrId = PId.Twr_TwrId
	                                                    left join [CALREBEX].[TwrGrupy] G1 on G1.[TwG_GIDNumer] = P.[Twr_TwGGIDNumer] and G1.[TwG_GIDTyp] = @productCategory
                                                        left join [CALREBEX].[TwrEan] on P.Twr_TwrId = TwE_TwrId
                                                        left join [CALREBEX].[Kontrahenci] on P.Twr_KntId = Knt_KntId
                                                        left join [CALREBEX].[Marki] M on M.Mrk_MrkId = P.Twr_MrkID
                                                        order by P.Twr_TwrId
                                                "
        );
        // The two parts are joined into one command so that the WITH clause directly precedes the
        // select that reads it. Both parts share the single parameter object below.
        var sql = productIdsTemplate.RawSql + Environment.NewLine + productsTemplate.RawSql;
        // Dapper sends the enum as its underlying integer and expands productTypes and productsIds
        // into IN lists. productsIds is null or empty on the paged path, where its clause is not
        // added.
        var dbProducts = await connection.QueryAsync<ProductWithAdditionalBarcodeDbModel>(sql,
            new
            {
                skip,
                take,
                productId = importFromProductId,
                productsIds = importExactProductsIds,
                productTypes = GetProductTypesToImport(),
                productCategory = GidTypeEnum.ProductCategory,
                productSetAsProductAttributeId,
                productSetAsProductAttributeValue = wmsProductSetAsProductAttributeValue
            });

        // QueryAsync buffers rows by default, so the results can still be read after the
        // connection is closed. The using declaration disposes the connection on return.
        await connection.CloseAsync();
        return dbProducts.ToList();
    }

    /// <summary>
    /// For each product and warehouse, only rows dated on the latest TwI_Data are counted.
    /// Available quantity is SUM(TwI_Ilosc) minus SUM(TwI_Rezerwacje). Example: two rows on the
    /// latest date with quantities 10 and 4 and reservations 3 and 0 give 11. Rows without a
    /// warehouse are skipped, and products with no rows get no entry.
    /// </summary>
    public async Task<List<OptimaStockInventoryResult>>
        GetStockInventory(string connectionString, List<int> productsIds)
    {
        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync();

        var stocks = await connection.QueryAsync<ProductStockResult>(
            "\r\n                                        declare @productsLastStockInfoDate table\r\n                                        (\r\n\t                                        ProductId int,\r\n\t                                        WarehouseId int,\r\n\t                                        StockDate date\r\n                                        )\r\n\r\n                                        insert into @productsLastStockInfoDate\r\n                                        select [TwI_TwrId],[TwI_MagId], MAX([TwI_Data])\r\n                                        from [CALREBEX].[TwrIlosci]\r\n                                        where [TwI_TwrId] in @productsIds \r\n                                        and [TwI_MagId] is not null\r\n                                        group by [TwI_TwrId], [TwI_MagId]\r\n\r\n                                        select [TwI_TwrId], [Mag_Symbol], SUM([TwI_Ilosc]) - SUM([TwI_Rezerwacje]) as 'AvailableQuantity'\r\n                                        from [CALREBEX].[TwrIlosci]\r\n                                        join @productsLastStockInfoDate on [TwI_TwrId] = ProductId and [TwI_Data] = StockDate and [TwI_MagId] = WarehouseId\r\n                                        join [CALREBEX].[Magazyny] on [TwI_MagId] = [Mag_MagId]\r\n                                        group by [TwI_TwrId], [Mag_Symbol]\r\n\r\n                                    ",
            new
            {
                productsIds
            });

        await connection.CloseAsync();
        // Maps each row to the message type, giving one entry per product and warehouse symbol.
        return stocks.Select(s => new OptimaStockInventoryResult
        {
            ProductId = s.TwI_TwrId,
            Stock = s.AvailableQuantity,
            WarehouseSymbol = s.Mag_Symbol
        }).ToList();
    }

    /// <summary>
    /// Supplies the productTypes parameter. With a single entry, the Twr_Typ filter admits only
    /// ProductTypeEnum.Product.
    /// </summary>
    public List<ProductTypeEnum> GetProductTypesToImport()
    {
        return new List<ProductTypeEnum> { ProductTypeEnum.Product };
    }
}
