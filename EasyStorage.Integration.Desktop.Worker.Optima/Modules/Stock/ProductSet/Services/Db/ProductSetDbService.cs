/*
 * Reads product sets and their components from the Optima database, one row per component of each
 * set's default recipe. Get works in one of two modes. In paging mode it walks item ids upward
 * from a given id. Given an explicit id list, it queries the ids in batches and joins the results.
 * GetProductSetsInternal first looks up the configured attribute id by name. It then builds a CTE
 * with Dapper's SqlBuilder to pick the page of set ids, and runs it as one command together with a
 * select that expands those ids into component rows.
 */
using Dapper;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Administration.Dictionary.ES.Services;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Models;
using Microsoft.Data.SqlClient;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Services.Db
{
    public class ProductSetDbService
    {
        private readonly IOptimaESActionDictionaryService _optimaESActionDictionaryService;

        public ProductSetDbService(IOptimaESActionDictionaryService optimaESActionDictionaryService)
        {
            _optimaESActionDictionaryService = optimaESActionDictionaryService;
        }

        /// <summary>
        /// A null or empty id list gives a single paged query. Otherwise the ids go in slices of
        /// 1000, and each slice becomes a separate query whose rows are appended in order. This
        /// keeps each expanded IN list well below SQL Server's limit of 2100 parameters per
        /// command. skip and take are still applied to every slice.
        /// </summary>
        public async Task<List<ProductSetDbModel>> Get(string connectionString, int skip, int take, int importFromProductSetId, string wmsProductSetAsProductAttributeName, string wmsProductSetAsProductAttributeValue, List<int> importExactProductSetIds = null)
        {
            if (importExactProductSetIds == null || importExactProductSetIds.Any() == false)
            {
                return await GetProductSetsInternal(connectionString, skip, take, importFromProductSetId, wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, importExactProductSetIds);
            }

            // The capacity is only a starting size. The list grows as needed, because each set
            // returns one row per component.
            var results = new List<ProductSetDbModel>(importExactProductSetIds.Count());
            var collectionOfParametersBatchSize = 1000;

            var importProductSetIdsBatch = importExactProductSetIds.Take(collectionOfParametersBatchSize).ToList();
            var batch = 0;

            // Example with 2500 ids: the slices hold 1000, 1000 and 500 ids. The fourth Skip(3000)
            // yields an empty list, which ends the loop.
            while (importProductSetIdsBatch.Any())
            {
                results.AddRange(await GetProductSetsInternal(connectionString, skip, take, importFromProductSetId, wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, importProductSetIdsBatch));
                batch++;
                importProductSetIdsBatch = importExactProductSetIds.Skip(batch * collectionOfParametersBatchSize).Take(collectionOfParametersBatchSize).ToList();
            }

            return results;
        }

        private async Task<List<ProductSetDbModel>> GetProductSetsInternal(string connectionString, int skip, int take, int importFromProductSetId, string wmsProductSetAsProductAttributeName, string wmsProductSetAsProductAttributeValue, List<int> importExactProductSetIds)
        {
            // The attribute id is resolved from its name on every call, before the connection
            // opens, because both the CTE and the main select compare against it.
            var productSetAsProductAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString, wmsProductSetAsProductAttributeName);

            using (var connection = new SqlConnection(connectionString))
            {
                await connection.OpenAsync();

                var productSetIdsTemplateRawSql = @"
                                                    WITH ProductSetsId_CTE (Twr_TwrId)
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
                                            ";

                var productSetIdsTemplateSqlBuilder = new SqlBuilder();

                // Only the default recipe (PdR_Domyslna = 1) and its component rows count.
                productSetIdsTemplateSqlBuilder.LeftJoin("[CALREBEX].ProdReceptury ProductSet ON ProductSet.PdR_TwrId = Twr_TwrId AND PdR_Domyslna = 1");
                productSetIdsTemplateSqlBuilder.LeftJoin("[CALREBEX].ProdSkladniki ProductSetComponent ON ProductSetComponent.PdS_PdRId = ProductSet.PdR_PdRId");
                // The attribute join matches only a row whose trimmed text equals the configured
                // value, so it finds which items carry that marker.
                productSetIdsTemplateSqlBuilder.LeftJoin("[CALREBEX].[TwrAtrybuty] A on A.[TwA_TwrId] = Twr_TwrId and A.[TwA_DeAId] = @productSetAsProductAttributeId and LTRIM(RTRIM(A.[TwA_WartoscTxt])) = @productSetAsProductAttributeValue");
                // Keeps items with Twr_Produkt = 1 that have no matching attribute row. An item
                // carrying the configured value drops out of the set query.
                productSetIdsTemplateSqlBuilder.Where("(Twr_Produkt = 1 and A.[TwA_TwAId] is null)");
                // Requires at least one component in the default recipe, so sets with empty
                // recipes are left out.
                productSetIdsTemplateSqlBuilder.Where("ProductSetComponent.PdS_PdSId is not null");
                productSetIdsTemplateSqlBuilder.Where("Twr_Typ in @productTypes");
                productSetIdsTemplateSqlBuilder.Where("Twr_NieAktywny = 0");

                // The exact-id filter replaces the cursor. In paging mode the caller passes the
                // last id it received, and only higher ids come back, sorted ascending.
                if (importExactProductSetIds != null && importExactProductSetIds.Any())
                {
                    productSetIdsTemplateSqlBuilder.Where("Twr_TwrId in @productSetIds");
                }
                else
                {
                    productSetIdsTemplateSqlBuilder.Where("Twr_TwrId > @productSetId");
                }

                // SqlBuilder joins the several Where calls with AND and places the joins and the
                // where clause into the template's markers.
                var productSetsIdsSelect = productSetIdsTemplateSqlBuilder.AddTemplate(productSetIdsTemplateRawSql);

                // Turns each set id chosen by the CTE into one row per component. The component's
                // own product flag becomes 1 only if it has Twr_Produkt = 1 and lacks the
                // attribute row, which is the same test the set itself passed.
                var productSetsTemplateRawSql = @"
                                                    select DISTINCT P.Twr_TwrId
		                                                    ,P.Twr_Kod
		                                                    ,P.Twr_Nazwa
		                                                    ,TwE_EAN
                                                            ,ProductSetComponent.PdS_TwrId Component_Twr_TwrId
		                                                    ,ProductSetComponent.PdS_IloscJM Component_IloscJM
                                                            ,CASE
                                                                WHEN (ProductSetComponentProduct.Twr_Produkt = 1 and PSCPA.[TwA_TwAId] is null) THEN 1
                                                                ELSE 0
                                                             END Component_Twr_Produkt
                                                        FROM [CALREBEX].[Towary] P
                                                        join ProductSetsId_CTE PId on P.Twr_TwrId = PId.Twr_TwrId
	                                                    left join [CALREBEX].[TwrGrupy] G1 on G1.[TwG_GIDNumer] = P.[Twr_TwGGIDNumer] and G1.[TwG_GIDTyp] = @productCategory
                                                        left join [CALREBEX].[TwrEan] on P.Twr_TwrId = TwE_TwrId and TwE_Domyslny = 1
                                                        JOIN [CALREBEX].ProdReceptury ProductSet ON ProductSet.PdR_TwrId = P.Twr_TwrId AND PdR_Domyslna = 1
                                                        JOIN [CALREBEX].ProdSkladniki ProductSetComponent ON ProductSetComponent.PdS_PdRId = ProductSet.PdR_PdRId
	                                                    JOIN [CALREBEX].[Towary] ProductSetComponentProduct ON ProductSetComponent.PdS_TwrId = ProductSetComponentProduct.Twr_TwrId
                                                        LEFT JOIN [CALREBEX].[TwrAtrybuty] PSCPA on PSCPA.[TwA_TwrId] = ProductSetComponentProduct.Twr_TwrId and PSCPA.[TwA_DeAId] = @productSetAsProductAttributeId and LTRIM(RTRIM(PSCPA.[TwA_WartoscTxt])) = @productSetAsProductAttributeValue
                                                        order by P.Twr_TwrId
                                                ";

                // This builder adds no clauses; it only wraps the template so both parts are
                // handled the same way.
                var templateSqlBuilder = new SqlBuilder();
                var productSetsSelect = templateSqlBuilder.AddTemplate(productSetsTemplateRawSql);

                // The WITH clause must come directly before the select that uses it. Both
                // therefore run as one batch, CTE text first.
                var rawSql = productSetsIdsSelect.RawSql + Environment.NewLine + productSetsSelect.RawSql;

                // One parameter object covers both modes, so productSetId and productSetIds are
                // always given even though the SQL uses only one of them. Dapper expands the two
                // lists into IN parameters.
                var dbProductSets = await connection.QueryAsync<ProductSetDbModel>(rawSql, new
                {
                    skip,
                    take,
                    productSetId = importFromProductSetId,
                    productSetIds = importExactProductSetIds,
                    productTypes = GetProductTypesToImport(),
                    productCategory = GidTypeEnum.ProductCategory,
                    productSetAsProductAttributeId,
                    productSetAsProductAttributeValue = wmsProductSetAsProductAttributeValue
                });

                await connection.CloseAsync();

                // The results are materialized before the connection is disposed, so the caller
                // gets a complete list.
                return dbProductSets.ToList();
            }
        }

        /// <summary>
        /// The item types allowed through the Twr_Typ filter in the CTE; at present only Product.
        /// </summary>
        public List<ProductTypeEnum> GetProductTypesToImport()
        {
            return new List<ProductTypeEnum>
            {
                ProductTypeEnum.Product,
            };
        }
    }
}
