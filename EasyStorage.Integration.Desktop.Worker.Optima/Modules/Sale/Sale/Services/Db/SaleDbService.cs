/*
 * Reads warehouse documents and their line items from the calrebex tables for export to WMS, and
 * writes WMS status attributes back onto a document, all through Dapper over a fresh SqlConnection
 * per call. GetWithStockItems checks the dictionary entries it depends on, runs one batch made of
 * the id-selecting CTE from GetSalesIdsSqlTemplate followed by the line query from
 * GetSalesSqlTemplate, then loads comment attributes for the document ids it got. UpdateESState
 * upserts the WMS action, number and state attributes; once the action holds the in-WMS text, the
 * attribute-free WZ selection skips that document on later reads. GetSaleId maps a full document
 * number back to its id.
 */
using Dapper;
using EasyStorage.Common.Infrastructure.BusinessErrors.Exceptions;
using EasyStorage.Common.Infrastructure.Database;
using EasyStorage.Common.Infrastructure.Extensions;
using EasyStorage.Common.Modules.Sale.Sale;
using SaleStateResources = EasyStorage.Common.Modules.Sale.Sale.Resources.SaleState;
using EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Administration.Dictionary.ES.Services;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Models;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Db;
using Microsoft.Data.SqlClient;
using System.Data.Common;
using EasyStorage.Integration.Common.Shared.Consts;
using EasyStorage.Integration.Common.Modules.Stock.Shared;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Sale.Sale.Services.Db
{
    /// <summary>
    /// Keeps no state beyond its two injected services; each public method opens its own connection
    /// from the connection string it is handed, so one instance can serve several databases.
    /// </summary>
    public class SaleDbService
    {
        /// <summary>
        /// Resolves attribute ids and action values by their text; where this class checks the
        /// result, 0 means the entry is missing.
        /// </summary>
        private readonly IOptimaESActionDictionaryService _optimaESActionDictionaryService;
        /// <summary>
        /// Only supplies the list of product types that the sales query keeps.
        /// </summary>
        private readonly ProductDbService _productDbService;

        public SaleDbService(IOptimaESActionDictionaryService optimaESActionDictionaryService,
            ProductDbService productDbService)
        {
            _optimaESActionDictionaryService = optimaESActionDictionaryService;
            _productDbService = productDbService;
        }

        /// <summary>
        /// Upserts three attributes of docId in one SQL batch: the WMS action set to the in-WMS
        /// text, the WMS number set to saleNumber and the WMS state set to the localized saleState
        /// text. Returns true when the batch inserted or updated at least one row. All three
        /// dictionary lookups run before any connection is opened, and the first one that returns 0
        /// raises its own exception.
        /// </summary>
        public async Task<bool> UpdateESState(string connectionString, int docId, string saleNumber, SaleState saleState, string wmsActionText, string wmsNumberText, string wmsStateText)
        {
            // The in-WMS text is passed along with the action text, and a 0 result is reported as
            // a missing in-WMS value.
            var wmsActionAttributeId = _optimaESActionDictionaryService.GetWmsActionValue(connectionString, wmsActionText, ImportConsts.GetInWmsTextDefault());
            if (wmsActionAttributeId == 0)
                throw new ExternalIntegrationWmsActionFieldInWmsValueDoesNotExistException();

            // Number and state are attribute definitions looked up by name alone; they are checked
            // after the action, so the first missing entry in that order is the one reported.
            var wmsNumberAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString, wmsNumberText);
            if (wmsNumberAttributeId == 0)
                throw new ExternalIntegrationWmsNumberFieldDoesNotExistException();

            var wmsStateAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString, wmsStateText);
            if (wmsStateAttributeId == 0)
                throw new ExternalIntegrationWmsStateFieldDoesNotExistException();

            using var connection = new SqlConnection(connectionString);
            await connection.OpenAsync();

            // Each attribute is updated when a row for this document and attribute id exists,
            // otherwise inserted with the attribute text as DAt_Kod. The leading guard compares
            // @saleState, which holds the localized text built below rather than the enum, with
            // 'NEW'; when it matches and the action already holds the in-WMS text, only a SELECT
            // runs, so no rows are counted and nothing is written.
            var rowsAffected = await connection.ExecuteAsync(
                @"

                    --CHECK IF SALE IS IN NEW STATE AND IS ALREADY MARKED AS IMPORTED TO WMS
                    if @saleState = 'NEW' and exists (select 1 from [CALREBEX].[DokAtrybuty] where [DAt_TrNId] = @docId and [DAt_DeAId] = @wmsActionAttributeId and [DAt_WartoscTxt] = @inWms)
                    begin
                        select 1
                        return
                    end

                    --AKCJA WMS
                    if exists (select 1 from [CALREBEX].[DokAtrybuty] where [DAt_TrNId] = @docId and [DAt_DeAId] = @wmsActionAttributeId)
                    begin
                            update [CALREBEX].[DokAtrybuty]
                            set [DAt_WartoscTxt] = @inWms
                            where [DAt_TrNId] = @docId and [DAt_DeAId] = @wmsActionAttributeId
                    end
                    else
                    begin
                            insert into [CALREBEX].[DokAtrybuty] ([DAt_Kod], [DAt_DeAId], [DAt_TrNId], [DAt_WartoscTxt])
                            values(@wmsActionText, @wmsActionAttributeId, @docId, @inWms)
                    end

                    --SALE NUMBER
                    if exists (select 1 from [CALREBEX].[DokAtrybuty] where [DAt_TrNId] = @docId and [DAt_DeAId] = @wmsNumberAttributeId)
                    begin
                            update [CALREBEX].[DokAtrybuty]
                            set [DAt_WartoscTxt] = @saleNumber
                            where [DAt_TrNId] = @docId and [DAt_DeAId] = @wmsNumberAttributeId
                    end
                    else
                    begin
                            insert into [CALREBEX].[DokAtrybuty] ([DAt_Kod], [DAt_DeAId], [DAt_TrNId], [DAt_WartoscTxt])
                            values(@wmsNumberText, @wmsNumberAttributeId, @docId, @saleNumber)
                    end

                    --SALE STATE
                    if exists (select 1 from [CALREBEX].[DokAtrybuty] where [DAt_TrNId] = @docId and [DAt_DeAId] = @wmsStateAttributeId)
                    begin
                            update [CALREBEX].[DokAtrybuty]
                            set [DAt_WartoscTxt] = @saleState
                            where [DAt_TrNId] = @docId and [DAt_DeAId] = @wmsStateAttributeId
                    end
                    else
                    begin
                            insert into [CALREBEX].[DokAtrybuty] ([DAt_Kod], [DAt_DeAId], [DAt_TrNId], [DAt_WartoscTxt])
                            values(@wmsStateText, @wmsStateAttributeId, @docId, @saleState)
                    end
                ", new
                {
                    docId,
                    wmsActionAttributeId,
                    wmsNumberAttributeId,
                    wmsStateAttributeId,
                    saleNumber,
                    saleState = SaleStateResources.ResourceManager.GetLocalizedString(saleState),
                    inWms = ImportConsts.GetInWmsTextDefault(),
                    wmsStateText,
                    wmsActionText,
                    wmsNumberText
                });

            await connection.CloseAsync();

            // Example: a document that already has all three attributes gives 1 + 1 + 1 = 3
            // affected rows and true; the early-return path of the guard gives false.
            return rowsAffected > 0;
        }

        /// <summary>
        /// Returns the line rows of the documents selected for export and, separately, the
        /// non-empty comment attributes of those documents. maxResults caps documents, not rows,
        /// because the limit sits in the id CTE; a document with five kept lines yields five rows.
        /// WZ documents can be picked either by the send-to-WMS action value or, with
        /// onlyWithSendToEsWmsAttribute off, by id and warehouse; MM, RO and RW/RWS are picked only
        /// by the action value.
        /// </summary>
        public async Task<(List<SaleWithStockItemDbModel> Results, List<SaleAttributeDbModel> Attributes)> GetWithStockItems(string connectionString, 
            string optimaConfigurationDatabaseName,
            bool exportWz,
            bool onlyWithSendToEsWmsAttribute,
            int fromIdWithoutSendToEsWmsAttribute,
            string[] commentAttributeNames,
            List<string> wzWithoutSentToWmsAttributeWarehousesSymbols,
            bool exportRws,
            bool exportMm,
            bool exportRo,
            string wmsActionText,
            string sendToWmsText,
            // Is product set true
            string wmsProductSetAsProductAttributeName,
            // What to compare for max set as product
            string wmsProductSetAsProductAttributeValue,
            int maxResults)
        {
            // With every export flag off, neither OR branch of the id filter can match, so two
            // empty lists are returned before any dictionary lookup or connection.
            if (!exportWz && !exportRws && !exportRo && !exportMm)
                return (Results: Enumerable.Empty<SaleWithStockItemDbModel>().ToList(),
                        Attributes: Enumerable.Empty<SaleAttributeDbModel>().ToList());

            // Each branch that filters on the action attribute holding sendToWmsText needs that
            // dictionary value: WZ only when onlyWithSendToEsWmsAttribute is set, while MM, RO and
            // RW/RWS need it whenever they are enabled. A run that exports only WZ without that
            // filter skips this check.
            if (((exportWz && onlyWithSendToEsWmsAttribute) ||
                exportRws ||
                exportMm ||
                exportRo) &&
                _optimaESActionDictionaryService.GetWmsActionValue(connectionString, wmsActionText, sendToWmsText) == 0)
                throw new ExternalIntegrationWmsActionFieldSendtoWmsValueDoesNotExistException();

            // Unlike the check above, this one runs whenever any export flag is on.
            if (_optimaESActionDictionaryService.GetWmsActionValue(connectionString, wmsActionText, "WMS") == 0)
                throw new ExternalIntegrationWmsActionFieldSendtoWmsValueDoesNotExistException(); //It doesn't matter if it should be inwms value. It should already exist

            // The attribute-free WZ branch takes only ids above fromIdWithoutSendToEsWmsAttribute,
            // and a start of 0 is refused with the first-import exception instead of being used as
            // that lower bound.
            if (exportWz && !onlyWithSendToEsWmsAttribute && fromIdWithoutSendToEsWmsAttribute == 0)
                throw new ExternalIntegrationNoDocumentDataForFirstImportException();

            // Passed on without a 0 check; it only feeds the left join that decides StockType.
            var productSetAsProductAttributeId = _optimaESActionDictionaryService.GetWmsAttributeId(connectionString, wmsProductSetAsProductAttributeName);

            var saleIdsTemplate = GetSalesIdsSqlTemplate();
            var salesTemplate = GetSalesSqlTemplate(optimaConfigurationDatabaseName);

            // Concatenated into one statement so that the line query can join SaleIds_CTE; the CTE
            // text has to come first and the select has to follow it directly in the same batch.
            var sql = saleIdsTemplate.RawSql + salesTemplate.RawSql;

            using var connection = new SqlConnection(connectionString);
            await connection.OpenAsync();
            // One parameter object serves both templates. Dapper expands the list values
            // (productTypes, wzWithoutSentToWmsAttributeWarehousesSymbols) for the IN clauses and
            // sends the DocumentTypeEnum values as their numbers; commandTimeout is in seconds.
            var results = (await connection.QueryAsync<SaleWithStockItemDbModel>(sql, 
                new
                {
                    commentAttributeNames = commentAttributeNames,
                    productTypes = _productDbService.GetProductTypesToImport(),
                    mm = DocumentTypeEnum.MM,
                    rw = DocumentTypeEnum.RW,
                    rws = DocumentTypeEnum.RWS,
                    onlyWithSendToEsWmsAttribute = onlyWithSendToEsWmsAttribute,
                    fromIdWithoutSendToEsWmsAttribute = fromIdWithoutSendToEsWmsAttribute,
                    wzWithoutSentToWmsAttributeWarehousesSymbols = wzWithoutSentToWmsAttributeWarehousesSymbols,
                    exportWz = exportWz,
                    exportRws = exportRws,
                    exportMm = exportMm,
                    wz = DocumentTypeEnum.WZ,
                    exportRo = exportRo,
                    ro = DocumentTypeEnum.RO,
                    wmsActionText = wmsActionText,
                    sendToWmsText = sendToWmsText,
                    maxResults = maxResults,
                    inWms = ImportConsts.GetInWmsTextDefault(),
                    productSetAsProductAttributeId = productSetAsProductAttributeId,
                    productSetAsProductAttributeValue = wmsProductSetAsProductAttributeValue
                }, commandTimeout: 120)).ToList();

            // Rows repeat a document once per line item, so ids are de-duplicated before the
            // attribute query; for example rows of documents 7, 7 and 9 give [7, 9].
            var ids = results.Select(x => x.DocumentId).Distinct().ToArray();
            // Reuses the still-open connection; the first query's rows are already materialized in
            // results, so no reader is left open on it.
            var queryAttributes = await connection.QueryAsync<SaleAttributeDbModel>(GetAttributeValuesSqlTemplate().RawSql,
                new
                {
                    docIds = ids,
                    commentAttributeNames = commentAttributeNames
                });
            var attributes = queryAttributes.ToList();
            await connection.CloseAsync();

            return (Results: results, Attributes: attributes);
        }

        /// <summary>
        /// Returns the id of a document whose TrN_NumerPelny equals saleNumber, or 0 (the default
        /// of int) when none matches; with several matches the first row returned wins, as the
        /// query has no ORDER BY. Dapper opens and closes the connection itself because it is
        /// passed in closed.
        /// </summary>
        public async Task<int> GetSaleId(string connectionString, string saleNumber)
        {
            using var connection = new SqlConnection(connectionString);
            return await connection.QueryFirstOrDefaultAsync<int>(
                @"
                                select TrN_TrNID
                                from calrebex.TraNag
                                where TrN_NumerPelny = @saleNumber
                                    ", new
            {
                saleNumber = saleNumber
            });
        }

        private SqlBuilder.Template GetSalesIdsSqlTemplate()
        {
            var sql = @"
                                WITH SaleIds_CTE (TrN_TrNID)
                                AS
                                (
                                    select distinct TrN_TrNID
                                    from [CALREBEX].[TraNag]
                                    left JOIN calrebex.DokAtrybuty ON DAt_TrNId = TrN_TrNID
                                    left join calrebex.Magazyny M on TrN_MagZrdId = M.Mag_MagId
                                    /**where**/
                                    order by [TrN_TrNID]
                                    offset 0 rows
                                    fetch next @maxResults rows only
                                )";

            var builder = new SqlBuilder();
            // SqlBuilder puts the two OrWhere clauses in parentheses joined by OR and ANDs them with
            // the Where clause, so a document with TrN_ZwrId set matches neither branch.
            builder.Where(@"TrN_ZwrId is null");

            // WZ branch. With onlyWithSendToEsWmsAttribute = 1 a WZ needs an action attribute
            // holding sendToWmsText. With 0 it needs an id above
            // fromIdWithoutSendToEsWmsAttribute, no action attribute holding the in-WMS text, and
            // a warehouse symbol in the given list. Example: with a start of 1000, WZ 1001 from a
            // listed warehouse is picked on every read until an action attribute with the in-WMS
            // text exists for it, after which the not exists test drops it.
            builder.OrWhere(@"(
                                            @exportWz = 1
                                            AND
                                            TrN_TypDokumentu = @wz
	                                        AND
		                                        (
			                                        (
				                                        @onlyWithSendToEsWmsAttribute = 1
				                                        AND [DAt_Kod] = @wmsActionText
				                                        AND DAt_WartoscTxt = @sendToWmsText
			                                        )
			                                        or
			                                        (
				                                        @onlyWithSendToEsWmsAttribute = 0
				                                        AND TrN_TrNID > @fromIdWithoutSendToEsWmsAttribute
														AND not exists (select 1 from calrebex.DokAtrybuty where DAt_TrNId = TrN_TrNID and DAt_Kod = @wmsActionText and DAt_WartoscTxt = @inWms)
                                                        AND M.Mag_Symbol in @wzWithoutSentToWmsAttributeWarehousesSymbols
			                                        )
		                                        )
                                        )");


            // Branch for MM, RO and RW/RWS: each type is taken only when its export flag is on and
            // the action attribute holds sendToWmsText; RW and RWS share the exportRws flag.
            builder.OrWhere(@"(
                                            [DAt_Kod] = @wmsActionText
				                            AND DAt_WartoscTxt = @sendToWmsText
                                            AND
                                                (
                                                    (
                                                        @exportMm = 1
                                                        and TrN_TypDokumentu = @mm
                                                    )
                                                or
                                                    (
                                                        @exportRo =1
                                                        and TrN_TypDokumentu = @ro
                                                    )
                                                or
                                                    (
                                                        @exportRws = 1
                                                        and TrN_TypDokumentu in (@rw, @rws)
                                                    )
                                                )
                                        )");

            return builder.AddTemplate(sql);
        }


        /// <summary>
        /// Loads comment attributes: one row per attribute of the given documents whose code is in
        /// commentAttributeNames, skipping null and empty values, so a document can have several
        /// rows or none.
        /// </summary>
        private SqlBuilder.Template GetAttributeValuesSqlTemplate()
        {
            var sql = new SqlBuilder();

            return sql.AddTemplate(@"
                select
                    a.DAt_TrNId as DocumentId,
                    a.DAt_WartoscTxt as AttributeValue
                from calrebex.DokAtrybuty a
                where
                    a.DAt_TrNId in @docIds and
                    a.DAt_Kod in @commentAttributeNames and
                    nullif(a.DAt_WartoscTxt,'') is not null
                 ");
        }

        /// <summary>
        /// Builds the line-level select that joins SaleIds_CTE, so its text only works appended
        /// after GetSalesIdsSqlTemplate's. Party columns depend on document type: for MM the code
        /// and name come from the warehouse in TrN_MagDocId, for RW and RWS from the warehouse in
        /// TrN_MagZrdId, and otherwise from the contractor in TrN_PodID (invoice) or TrN_OdbID
        /// (shipping). A warehouse name falls back to its symbol when it is null or empty; for
        /// example an MM whose TrN_MagDocId warehouse has an empty Mag_Nazwa and the symbol MAG2
        /// gets MAG2 as both code and name.
        /// </summary>
        private SqlBuilder.Template GetSalesSqlTemplate(string optimaConfigurationDatabaseName)
        {
            // A database name cannot be sent as a parameter, so the configuration database name is
            // quoted with SqlHelper.QuoteName and spliced into both Operatorzy references.
            // ResponsiblePerson is the first Ope_Kod from that database whose operator id is the
            // Knt_OpiekunId of the TrN_OdbID contractor.
            var quotedConfigurationDatabaseName = SqlHelper.QuoteName(optimaConfigurationDatabaseName);

            //language = SQL
            var sql = @"
                                        SELECT TRN.TrN_TrNID [RelatedDocumentId]
	                                            ,TRN.TrN_NumerPelny [RelatedDocumentNumber]
	                                            ,n.TrN_TrNID [DocumentId]
	                                            ,n.TrN_NumerPelny [DocumentNumber]
		                                        ,M.Mag_Symbol [WarehouseSymbol]
		                                        ,M.[Mag_Nazwa] [WarehouseName]
			                                        ,n.TrN_TypDokumentu [DocumentType]
			                                        ,case
				                                        when n.TrN_TypDokumentu = @mm then (select top 1 Mag_Symbol from calrebex.Magazyny where n.TrN_MagDocId = Mag_MagId)
				                                        when n.TrN_TypDokumentu in (@rw, @rws) then (select top 1 Mag_Symbol from calrebex.Magazyny where n.TrN_MagZrdId = Mag_MagId)
				                                        else (SELECT Knt_Kod FROM calrebex.kontrahenci WHERE knt_kntid = n.TrN_PodID)
			                                         end [InvoiceCustomerCode]
		                                        ,case
				                                        when n.TrN_TypDokumentu = @mm then (select top 1 isnull(nullif(Mag_Nazwa,''), Mag_Symbol) from calrebex.Magazyny where n.TrN_MagDocId = Mag_MagId)
				                                        when n.TrN_TypDokumentu in (@rw, @rws) then (select top 1 isnull(nullif(Mag_Nazwa,''), Mag_Symbol) from calrebex.Magazyny where n.TrN_MagZrdId = Mag_MagId)
				                                        else (SELECT Knt_Kod FROM calrebex.kontrahenci WHERE knt_kntid = n.TrN_PodID)
			                                         end [InvoiceCustomerName]
	                                            ,n.TrN_PodKraj [InvoiceCustomerCountry]
	                                            ,(
		                                            SELECT Knt_KrajISO
		                                            FROM calrebex.kontrahenci
		                                            WHERE knt_kntid = n.TrN_PodID
	                                            ) [InvoiceCustomerCountryISOCode]
	                                            ,n.TrN_PodUlica [InvoiceCustomerStreet]
	                                            ,n.TrN_PodNrDomu [InvoiceCustomerStreetNumber]
	                                            ,n.TrN_PodMiasto [InvoiceCustomerCity]
                                                ,n.[TrN_PodKodPocztowy] [InvoiceCustomerPostCode]
                                                ,n.[TrN_PodNipE] [InvoiceCustomerTaxId]
			                                        ,case
				                                        when n.TrN_TypDokumentu = @mm then (select top 1 Mag_Symbol from calrebex.Magazyny where n.TrN_MagDocId = Mag_MagId)
				                                        when n.TrN_TypDokumentu in (@rw, @rws) then (select top 1 Mag_Symbol from calrebex.Magazyny where n.TrN_MagZrdId = Mag_MagId)
				                                        else (SELECT Knt_Kod FROM calrebex.kontrahenci WHERE knt_kntid = n.TrN_OdbID)
			                                         end [ShippingCustomerCode]
		                                        ,case
				                                        when n.TrN_TypDokumentu = @mm then (select top 1 isnull(nullif(Mag_Nazwa,''), Mag_Symbol) from calrebex.Magazyny where n.TrN_MagDocId = Mag_MagId)
				                                        when n.TrN_TypDokumentu in (@rw, @rws) then (select top 1 isnull(nullif(Mag_Nazwa,''), Mag_Symbol) from calrebex.Magazyny where n.TrN_MagZrdId = Mag_MagId)
				                                        else (SELECT Knt_Kod FROM calrebex.kontrahenci WHERE knt_kntid = n.TrN_OdbID)
			                                         end [ShippingCustomerName]
	                                            ,n.TrN_OdbKraj [ShippingCustomerCountry]
	                                            ,(
		                                            SELECT Knt_KrajISO
		                                            FROM calrebex.kontrahenci
		                                            WHERE knt_kntid = n.TrN_OdbID
	                                                ) [ShippingCustomerCountryISOCode]
	                                            ,n.TrN_OdbUlica [ShippingCustomerStreet]
	                                            ,n.TrN_OdbNrDomu [ShippingCustomerStreetNumber]
	                                            ,n.TrN_OdbMiasto [ShippingCustomerCity]
                                                ,n.[TrN_OdbKodPocztowy] [ShippingCustomerPostCode]
	                                            ,tre_twrid [ProductGid]
	                                            ,TrE_TwrKod [ProductCode]
	                                            ,TrE_Ilosc [Quantity]
                                                ,T.Twr_EAN [ProductBarcode]
	                                            , (
		                                            SELECT TOP(1) Ope.Ope_Kod FROM " + quotedConfigurationDatabaseName + @".CALREBEX.Operatorzy AS ope
		                                            LEFT JOIN calrebex.kontrahenci AS Knt ON ope.Ope_OpeID = knt.Knt_OpiekunId
		                                            WHERE Knt.Knt_KntId= n.trn_odbid
	                                                ) [ResponsiblePerson]
                                                ,n.[TrN_DataDok] [CreateDate]
                                                ,case
                                                    when (T.Twr_Produkt = 1 and A.[TwA_TwAId] is null) then 1
                                                    else 0
                                                    end [StockType]
	                                            FROM calrebex.TraNag N
                                                join SaleIds_CTE Sids on n.trn_trnid = Sids.trn_trnid
	                                            INNER JOIN calrebex.TraElem ON tre_trnid = n.trn_trnid
		                                        inner join [CALREBEX].[Towary] T on tre_twrid = T.Twr_TwrId
                                                left join [CALREBEX].[TwrAtrybuty] A on A.[TwA_TwrId] = T.Twr_TwrId and A.[TwA_DeAId] = @productSetAsProductAttributeId and LTRIM(RTRIM(A.[TwA_WartoscTxt])) = @productSetAsProductAttributeValue
		                                        left join calrebex.TraNagRelacje TR on n.trn_trnid = TR.TrR_TrNId
		                                        left join calrebex.TraNag TRN on TR.TrR_FaId = TRN.trn_trnid
		                                        left join calrebex.Magazyny M on n.TrN_MagZrdId = M.Mag_MagId
	                                            LEFT JOIN calrebex.Kontrahenci ON knt_kntid = N.trn_podid
	                                            LEFT JOIN " + quotedConfigurationDatabaseName +
@".CALREBEX.Operatorzy ON knt_Opiekunid = Ope_Opeid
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
	                                            GROUP BY
		                                        TRN.TrN_TrNID
		                                        ,TRN.TrN_NumerPelny
		                                        ,n.TrN_TrNID
		                                        ,n.TrN_NumerPelny
		                                        ,M.Mag_Symbol
		                                        ,M.[Mag_Nazwa]
											,n.TrN_TypDokumentu
											,n.TrN_MagDocId
                                                ,n.TrN_MagZrdId
		                                            ,n.TrN_PodID
		                                            ,n.TrN_PodNazwa1
		                                            ,n.TrN_PodNazwa2
		                                            ,n.TrN_PodNazwa3
		                                            ,n.TrN_PodKraj
		                                            ,n.TrN_PodUlica
		                                            ,n.TrN_PodNrDomu
		                                            ,n.TrN_PodMiasto
		                                            ,n.TrN_OdbID
		                                            ,n.TrN_OdbNazwa1
		                                            ,n.TrN_OdbNazwa2
		                                            ,n.TrN_OdbNazwa3
		                                            ,n.TrN_OdbKraj
		                                            ,n.TrN_OdbUlica
		                                            ,n.TrN_OdbNrDomu
		                                            ,n.TrN_OdbMiasto
		                                            ,tre_twrid
		                                            ,TrE_TwrKod
		                                            ,TrE_TwrNazwa
		                                            ,TrE_Ilosc
                                                    ,T.Twr_EAN
                                                    ,[TrE_Cena0]
		                                            ,TrE_Jm
		                                            ,TrE_TrEID
		                                            ,Ope_Nazwisko
                                                    ,n.[TrN_DataDok]
			                                        ,n.[TrN_PodKodPocztowy]
			                                        ,n.[TrN_PodNipE]
			                                        ,n.[TrN_OdbKodPocztowy]
			                                        ,T.Twr_JM
                                                    ,T.Twr_Produkt
                                                    ,A.[TwA_TwAId]
                                                    ,A.[TwA_WartoscTxt]";


            return new SqlBuilder().AddTemplate(sql);
        }
    }
}
