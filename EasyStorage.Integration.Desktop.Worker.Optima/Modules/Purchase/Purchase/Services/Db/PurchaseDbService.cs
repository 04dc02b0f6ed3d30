/*
 * Reads Optima trade documents marked for sending to the WMS and writes WMS status attributes back
 * onto them, using raw SQL on the CALREBEX schema. Both public methods first resolve attribute
 * definition ids by code through the dictionary service. When a required id comes back as 0, they
 * stop with a business exception. GetWithStockItems prepends a CTE that picks document ids to the
 * line-level select and runs the two as one batch. It then loads comment attributes for the
 * returned ids in a second query on the same open connection. UpdateESState upserts three document
 * attributes in one SQL batch.
 */
using Dapper;
using EasyStorage.Common.Infrastructure.BusinessErrors.Exceptions;
using EasyStorage.Common.Infrastructure.Extensions;
using EasyStorage.Common.Modules.Purchase.Purchase;
using EasyStorage.Integration.Common.Shared.Consts;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Administration.Dictionary.ES.Services;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Models;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Db;
using Microsoft.Data.SqlClient;
using PurchaseStateResources = EasyStorage.Common.Modules.Purchase.Purchase.Resources.PurchaseState;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Purchase.Purchase.Services.Db;

public class PurchaseDbService
{
    private readonly IOptimaESActionDictionaryService _optimaESActionDictionaryService;
    /// <summary>
    /// Supplies the goods type ids that the line query accepts.
    /// </summary>
    private readonly ProductDbService _productDbService;

    public PurchaseDbService(IOptimaESActionDictionaryService optimaESActionDictionaryService, ProductDbService productDbService)
    {
        _optimaESActionDictionaryService = optimaESActionDictionaryService;
        _productDbService = productDbService;
    }

    /// <summary>
    /// Marks document pzId as in the WMS and stores its delivery number and localized state as
    /// document attributes. All three attribute lookups run before the connection opens, so a
    /// missing definition throws before anything is written. Returns true when the batch affected
    /// any row.
    /// </summary>
    public async Task<bool> UpdateESState(string connectionString, int pzId, string deliveryNumber, PurchaseState purchaseState, string wmsActionText, string wmsNumberText, string wmsStateText)
    {
        // Resolves the action attribute id only if its list contains the default in-WMS text,
        // which is the same text later written as its value; 0 means no match.
        var wmsActionAttributeId = _optimaESActionDictionaryService.GetWmsActionValue(connectionString, wmsActionText, ImportConsts.GetInWmsTextDefault());
        if (wmsActionAttributeId == 0)
        {
            throw new ExternalIntegrationWmsActionFieldInWmsValueDoesNotExistException();
        }

        // The number and state attributes are looked up by code alone, with no check of allowed
        // values.
        var wmsNumberAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString, wmsNumberText);
        if (wmsNumberAttributeId == 0)
        {
            throw new ExternalIntegrationWmsNumberFieldDoesNotExistException();
        }

        var wmsStateAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString, wmsStateText);
        if (wmsStateAttributeId == 0)
        {
            throw new ExternalIntegrationWmsStateFieldDoesNotExistException();
        }

        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync();
        // ExecuteAsync returns the summed row count of the three upserts, so one update or insert
        // is enough for a true result. The state text comes from the PurchaseState resources, not
        // from the enum name.
        var rowsAffected = await connection.ExecuteAsync(INSERT_DOK_ATRYBUTY_SQL, new
        {
            pzId,
            wmsActionAttributeId,
            wmsNumberAttributeId,
            wmsStateAttributeId,
            deliveryNumber,
            deliveryState = PurchaseStateResources.ResourceManager.GetLocalizedString<PurchaseState>(purchaseState),
            inWms = ImportConsts.GetInWmsTextDefault(),
            wmsActionText,
            wmsNumberText,
            wmsStateText,
        });

        await connection.CloseAsync();

        return rowsAffected > 0;
    }

    /// <summary>
    /// Runs the same upsert three times, once per attribute. If the document already has a row for
    /// that definition id, only DAt_WartoscTxt is updated. Otherwise a row is inserted with the
    /// attribute code text in DAt_Kod. Example: a first call for pzId 12 inserts three rows, and a
    /// repeat call updates the same three.
    /// </summary>
    private const string INSERT_DOK_ATRYBUTY_SQL = @"

                    --AKCJA WMS
                    if exists (select 1 from [CALREBEX].[DokAtrybuty] where [DAt_TrNId] = @pzId and [DAt_DeAId] = @wmsActionAttributeId)
                    begin
                            update [CALREBEX].[DokAtrybuty]
                            set [DAt_WartoscTxt] = @inWms
                            where [DAt_TrNId] = @pzId and [DAt_DeAId] = @wmsActionAttributeId
                    end
                    else
                    begin
                            insert into [CALREBEX].[DokAtrybuty] ([DAt_Kod], [DAt_DeAId], [DAt_TrNId], [DAt_WartoscTxt])
                            values(@wmsActionText, @wmsActionAttributeId, @pzId, @inWms)
                    end

                    --DELIVERY NUMBER
                    if exists (select 1 from [CALREBEX].[DokAtrybuty] where [DAt_TrNId] = @pzId and [DAt_DeAId] = @wmsNumberAttributeId)
                    begin
                            update [CALREBEX].[DokAtrybuty]
                            set [DAt_WartoscTxt] = @deliveryNumber
                            where [DAt_TrNId] = @pzId and [DAt_DeAId] = @wmsNumberAttributeId
                    end
                    else
                    begin
                            insert into [CALREBEX].[DokAtrybuty] ([DAt_Kod], [DAt_DeAId], [DAt_TrNId], [DAt_WartoscTxt])
                            values(@wmsNumberText, @wmsNumberAttributeId, @pzId, @deliveryNumber)
                    end

                    --DELIVERY STATE
                    if exists (select 1 from [CALREBEX].[DokAtrybuty] where [DAt_TrNId] = @pzId and [DAt_DeAId] = @wmsStateAttributeId)
                    begin
                            update [CALREBEX].[DokAtrybuty]
                            set [DAt_WartoscTxt] = @deliveryState
                            where [DAt_TrNId] = @pzId and [DAt_DeAId] = @wmsStateAttributeId
                    end
                    else
                    begin
                            insert into [CALREBEX].[DokAtrybuty] ([DAt_Kod], [DAt_DeAId], [DAt_TrNId], [DAt_WartoscTxt])
                            values(@wmsStateText, @wmsStateAttributeId, @pzId, @deliveryState)
                    end
                ";

    /// <summary>
    /// Returns the lines of enabled document types whose action attribute equals sendToWmsText.
    /// Their comment attribute texts come back as a separate list keyed by Gid. maxResults limits
    /// documents, not lines: with 50, up to 50 documents are returned with all their qualifying
    /// lines.
    /// </summary>
    public async Task<(List<PurchaseWithStockItemDbModel> purchases, List<PurchaseAttributeDbModel> attributes )> GetWithStockItems(string connectionString, string[] commentAttributeNames, bool exportPz, bool exportPwPwp, bool exportFz, bool exportMm, string wmsActionText, string sendToWmsText, string wmsProductSetAsProductAttributeName, string wmsProductSetAsProductAttributeValue, int maxResults)
    {
        // With every type flag off there would be no OR group for the id filter, so this returns
        // empty lists without touching the database.
        if (!exportPz && !exportPwPwp && !exportMm && !exportFz)
        {
            return (Enumerable.Empty<PurchaseWithStockItemDbModel>().ToList(), Array.Empty<PurchaseAttributeDbModel>().ToList());
        }

        // This is only an existence check that throws when the action attribute has no send-to-WMS
        // value. The id itself is not passed to the query, which filters by the texts.
        var sendToWmsValue = _optimaESActionDictionaryService.GetWmsActionValue(connectionString, wmsActionText, sendToWmsText);
        if (sendToWmsValue == 0)
        {
            throw new ExternalIntegrationWmsActionFieldSendtoWmsValueDoesNotExistException();
        }
        // This id is not checked for 0; an unresolved id simply goes into the left join that
        // decides StockType.
        var productSetAsProductAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString, wmsProductSetAsProductAttributeName);

        var purchaseIdsTemplate = GetPurchasesIdsSqlTemplate(exportPz, exportPwPwp, exportFz, exportMm);
        var purchasesTemplate = GetPurchasesSqlTemplate();
        // The order matters: the WITH block must come directly before the select that uses
        // PurchaseIds_CTE, in the same batch.
        var fullQuery = purchaseIdsTemplate.RawSql + purchasesTemplate.RawSql;

        using var connection = new SqlConnection(connectionString);
        await connection.OpenAsync();
        // Dapper expands this collection into the IN list for Twr_Typ.
        var productTypeIds = _productDbService.GetProductTypesToImport();
        var purchases = (await connection.QueryAsync<PurchaseWithStockItemDbModel>(
            fullQuery,
            new
            {
                productTypes = productTypeIds,
                pw = DocumentTypeEnum.PW,
                pwp = DocumentTypeEnum.PWP,
                pz = DocumentTypeEnum.PZ,
                fz = DocumentTypeEnum.FZ,
                mm = DocumentTypeEnum.MM,
                wmsActionText,
                sendToWmsText,
                maxResults,
                productSetAsProductAttributeId,
                productSetAsProductAttributeValue = wmsProductSetAsProductAttributeValue
            })).ToList();

        // Distinct is needed because each document appears once per qualifying line.
        var gidsToFetch = purchases.Select(x => x.Gid).Distinct().ToArray();

        // Dapper expands both IN lists, and an empty gids array yields no rows. The attributes are
        // returned alongside the purchases, not copied into each model's Attributes.
        var attributes = (await connection.QueryAsync<PurchaseAttributeDbModel>(
                GetAttributeValuesSqlTemplate().RawSql,
                new
                {
                    gids = gidsToFetch,
                    commentAttributeNames = commentAttributeNames
                })).ToList();

        await connection.CloseAsync();

        return (purchases, attributes);


    }

    /// <summary>
    /// Selects the non-blank text values, for the given documents, of attributes whose code is in
    /// commentAttributeNames. nullif turns '' into null, so empty strings are skipped along with
    /// nulls.
    /// </summary>
    private SqlBuilder.Template GetAttributeValuesSqlTemplate()
    {
        var builder = new SqlBuilder();

        return builder.AddTemplate(
            @"
                select
                    a.DAt_TrNId as Gid,
                    a.DAt_WartoscTxt as AttributeValue
                from calrebex.DokAtrybuty a
                where
                    a.DAt_TrNId in @gids and
                    a.DAt_Kod in @commentAttributeNames and
                    nullif(a.DAt_WartoscTxt,'') is not null
                 ");
    }

    private SqlBuilder.Template GetPurchasesIdsSqlTemplate(bool exportPz, bool exportPwPwp, bool exportFz, bool exportMm)
    {
        var sql = @"
                                WITH PurchaseIds_CTE (Id)
                                AS
                                (
                                    select distinct TrN_TrNID 'Id'
                                    from [CALREBEX].[TraNag]
                                    inner JOIN calrebex.DokAtrybuty ON DAt_TrNId = TrN_TrNID
                                    /**where**/
                                    order by TrN_TrNID
                                    offset 0 rows
                                    fetch next @maxResults rows only
                                )";
        var builder = new SqlBuilder();
        // Dapper's SqlBuilder joins the Where clauses with AND and puts all OrWhere clauses in one
        // parenthesised OR group after them. Example: exportPz and exportFz give "... AND (
        // TrN_TypDokumentu = @pz OR TrN_TypDokumentu = @fz )". The guard in GetWithStockItems
        // keeps this group from being empty.
        builder.Where("TrN_ZwrId is null");
        builder.Where("[DAt_Kod] = @wmsActionText");
        builder.Where("DAt_WartoscTxt = @sendToWmsText");
        if (exportPz)
        {
            builder.OrWhere("TrN_TypDokumentu = @pz");
        }

        if (exportPwPwp)
        {
            builder.OrWhere("TrN_TypDokumentu in (@pw, @pwp)");
        }

        if (exportFz)
        {
            builder.OrWhere("TrN_TypDokumentu = @fz");
        }

        if (exportMm)
        {
            builder.OrWhere("TrN_TypDokumentu = @mm");
        }

        return builder.AddTemplate(sql);
    }

    private SqlBuilder.Template GetPurchasesSqlTemplate()
    {
        var sql = @"
                                SELECT TrN_TrNID [Gid]
                                                    ,TrN_TypDokumentu [DocumentType]
			                                        ,TrN_NumerPelny [DocumentNumber]
                                                    ,TrN_NumerObcy [ExternalDocumentNumber]
			                                        ,case
                                                        when TrN_TypDokumentu = @mm then Md.Mag_Symbol
                                                        else Ms.Mag_Symbol
                                                     end [WarehouseSymbol]
			                                        ,case
                                                        when TrN_TypDokumentu = @mm then Md.[Mag_Nazwa]
                                                        else Ms.[Mag_Nazwa]
                                                     end [WarehouseName]
                                                    ,case
                                                        when TrN_TypDokumentu in (@pw, @pwp, @mm) then TrN_MagZrdId
                                                        else TrN_PodID
                                                     end [SupplierId]
                                                    ,case
                                                        when TrN_TypDokumentu in (@pw, @pwp, @mm) then Ms.Mag_Symbol
                                                        else K.knt_kod
                                                     end [SupplierCode]
                                                    ,case
                                                        when TrN_TypDokumentu in (@pw, @pwp, @mm) then Ms.[Mag_Nazwa]
                                                        else K.Knt_Nazwa1 + ' ' + K.Knt_Nazwa2 + ' ' + K.Knt_Nazwa3
                                                     end [SupplierName]
			                                        ,K.Knt_KrajISO [SupplierCountryISOCode]
			                                        ,TrN_OdbKraj [SupplierCountry]
			                                        ,TrN_OdbUlica [SupplierStreet]
			                                        ,TrN_OdbNrDomu [SupplierStreetNumber]
			                                        ,TrN_OdbMiasto [SupplierCity]
			                                        ,tre_twrid [ProductGid]
			                                        ,TrE_TwrKod [ProductCode]
			                                        ,TrE_TwrNazwa [ProductName]
			                                        ,TrE_Ilosc [Quantity]
			                                        ,T.Twr_EAN [MainBarcode]
			                                        ,T.Twr_JM [UnitSymbol]
                                                    ,case
                                                        when (T.Twr_Produkt = 1 and A.[TwA_TwAId] is null) then 1
                                                        else 0
                                                     end [StockType]
			                                FROM calrebex.TraNag
                                            join PurchaseIds_CTE Pids on trn_trnid = Pids.Id
			                                INNER JOIN calrebex.TraElem ON tre_trnid = trn_trnid
			                                inner join [CALREBEX].[Towary] T on tre_twrid = T.Twr_TwrId
                                            left join [CALREBEX].[TwrAtrybuty] A on A.[TwA_TwrId] = T.Twr_TwrId and A.[TwA_DeAId] = @productSetAsProductAttributeId and LTRIM(RTRIM(A.[TwA_WartoscTxt])) = @productSetAsProductAttributeValue
			                                left join calrebex.Magazyny Ms on TrN_MagZrdId = Ms.Mag_MagId
                                            left join calrebex.Magazyny Md on TrN_MagDocId = Md.Mag_MagId
			                                left join calrebex.kontrahenci K on TrN_OdbID = K.knt_kntid
			                                LEFT JOIN (
						                                SELECT g.TwG_Kod, t.TwG_GIDNumer
						                                FROM calrebex.TwrGrupy T
						                                INNER JOIN calrebex.TwrGrupy G ON g.TwG_gidnumer = T.TwG_GrONumer
						                                WHERE g.TwG_Kod = 'USŁUGA'
						                                ) AS G ON G.TwG_GIDNumer = tre_twrid
			                                WHERE G.TwG_Kod IS NULL -- Ignore main group
                                                and
                                                T.Twr_NieAktywny = 0 and
                                                T.Twr_Typ in @productTypes
			                                GROUP BY TrN_TrNID
                                                ,TrN_TypDokumentu
			                                ,TrN_NumerPelny
			                                ,Ms.Mag_Symbol
			                                ,Ms.[Mag_Nazwa]
                                                ,Md.Mag_Symbol
                                                ,Md.Mag_Nazwa
										        ,TrN_TypDokumentu
			                                ,TrN_OdbID
										        ,TrN_PodID
			                                ,K.knt_kod
			                                ,K.Knt_Nazwa1 + ' ' + K.Knt_Nazwa2 + ' ' + K.Knt_Nazwa3
			                                ,K.Knt_KrajISO
			                                ,TrN_NumerObcy
			                                ,TrN_MagZrdId
			                                ,TrN_OdbNazwa1
			                                ,TrN_OdbNazwa2
			                                ,TrN_OdbNazwa3
			                                ,TrN_OdbKraj
			                                ,TrN_OdbUlica
			                                ,TrN_OdbNrDomu
			                                ,TrN_OdbMiasto
			                                ,tre_twrid
			                                ,TrE_TwrKod
			                                ,TrE_TwrNazwa
			                                ,TrE_Ilosc
			                                ,TrE_MagId
			                                ,TrN_OdbID
			                                ,TrE_TrEID
			                                ,T.Twr_EAN
			                                ,T.Twr_JM
                                                ,T.Twr_Produkt
                                                ,A.[TwA_TwAId]
                                                ,A.[TwA_WartoscTxt]";

        // The template has no placeholders, so the builder adds no clauses and RawSql is the text
        // above unchanged.
        var builder = new SqlBuilder();
        return builder.AddTemplate(sql);
    }
}
