/*
 * Turns product-set recipes read from the database into import entities, one per set, each
 * carrying its components already exported as import entities. The database returns one row per
 * recipe line, and these rows are grouped by set. Component sets are exported by calling the same
 * method again with their ids, and component products go through the product export service. Each
 * set is then checked and either built or returned as an error entity, so one bad set does not
 * stop the rest of the page.
 */
using EasyStorage.Common.Infrastructure.BusinessErrors.Exceptions;
using EasyStorage.Integration.Common.Modules.Stock.ProductSet;
using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Common.Shared.ImportEntity;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.Product.Services.Export;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Models;
using EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Services.Db;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Stock.ProductSet.Services.Export;

public class ProductSetExportService
{
    private readonly ProductExportService _productExportService;
    private readonly ProductSetDbService _productSetDbService;

    public ProductSetExportService(ProductExportService productExportService, ProductSetDbService productSetDbService)
    {
        _productExportService = productExportService;
        _productSetDbService = productSetDbService;
    }

    /// <summary>
    /// This is the public entry point: a single exact id becomes a one-element list, while null
    /// keeps the paged, filtered query.
    /// </summary>
    public async Task<IEnumerable<IImportEntity<StockItemImportEntityReference>>> ExportProductSets(
        string connectionString, int pageNumber, int pageSize,
        int lastImportedProductSetId, string? wmsProductSetAsProductAttributeName,
        string? wmsProductSetAsProductAttributeValue, int? exactProductSetId)
    {
        return await ExportInternal(connectionString, pageNumber, pageSize, lastImportedProductSetId,
            wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue,
            exactProductSetId is not null ? [exactProductSetId.Value] : null);
    }

    /// <summary>
    /// Only the recursive call passes containingProductSetIds, which maps a component set id to the
    /// ids of every set above it in the recursion.
    /// </summary>
    private async Task<IEnumerable<IImportEntity<StockItemImportEntityReference>>> ExportInternal(
        string connectionString, int pageNumber, int pageSize, int lastImportedProductSetId,
        string? wmsProductSetAsProductAttributeName, string? wmsProductSetAsProductAttributeValue,
        List<int>? exactProductSetIds, Dictionary<int, HashSet<int>>? containingProductSetIds = null)
    {
        // The offset is pageNumber times pageSize, so pages count from zero: page 2 with a size of
        // 50 starts after 100 rows.
        var productSets = await _productSetDbService.Get(connectionString, pageNumber * pageSize, pageSize, lastImportedProductSetId,
            wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, exactProductSetIds);

        // Each row is one recipe line of a set, so grouping by the set's id, code, name and EAN
        // gives one group per set with one element per component.
        var groupedProductSets = productSets.GroupBy(p => new
        {
            p.Twr_TwrId,
            p.Twr_Kod,
            p.Twr_Nazwa,
            p.TwE_EAN
        }).ToList();

        // This list collects component import entities from both the nested-set call and the
        // product export, and they are matched back to their sets by id further down.
        var productSetsComponents = new List<IImportEntity<StockItemImportEntityReference>>();
        
        //product sets as components
        var productSetComponentIds = groupedProductSets.SelectMany(p => p.Where(ps => ps.Component_Twr_Produkt == StockImportEntityTypeEnum.ProductSet).Select(ps => ps.Component_Twr_TwrId)).ToList();
        var productSetsInTheirOwnComponents = new List<int>();
        
        if (productSetComponentIds.Any())
        {
            // A set is marked when any of its recipe rows names its own id, or the id of a set that
            // contains it further up the recursion, as a component.
            productSetsInTheirOwnComponents = groupedProductSets.Where(p => p.Any(pc => pc.Component_Twr_TwrId == p.Key.Twr_TwrId || containingProductSetIds?.GetValueOrDefault(p.Key.Twr_TwrId)?.Contains(pc.Component_Twr_TwrId) == true)).Select(p => p.Key.Twr_TwrId).ToList();
            // Each component carries the ids of every set that contains it, so a cycle of sets is
            // marked one level down instead of being asked for again and again.
            var componentContainingProductSetIds = groupedProductSets.SelectMany(p => p.Select(pc => (pc.Component_Twr_TwrId, Ids: (containingProductSetIds?.GetValueOrDefault(p.Key.Twr_TwrId) ?? []).Append(p.Key.Twr_TwrId))))
                .GroupBy(c => c.Component_Twr_TwrId).ToDictionary(c => c.Key, c => c.SelectMany(x => x.Ids).ToHashSet());
            // Recursion exports nested sets as components; marked sets are excluded from the ids so
            // the call does not ask for the same set again, and with no ids left it is not made, as
            // an empty id list would page through all sets. The page size equals the id count so
            // every requested component fits on one page.
            var nestedProductSetIds = productSetComponentIds.Except(productSetsInTheirOwnComponents).ToList();
            if (nestedProductSetIds.Any())
                productSetsComponents = (await ExportInternal(connectionString, 0, productSetComponentIds.Count, 0,
                    wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, nestedProductSetIds, componentContainingProductSetIds)).ToList();
        }        
        //products as components
        var productComponentIds = groupedProductSets.SelectMany(p => p.Where(ps => ps.Component_Twr_Produkt == StockImportEntityTypeEnum.Product).Select(ps => ps.Component_Twr_TwrId)).ToList();
        if (productComponentIds.Any())
        {
            // Page 0, with the id count as the page size, asks for every product component in one
            // call, and the same attribute filter is passed through.
            productSetsComponents.AddRange(await _productExportService.ExportProducts(connectionString, 0, productComponentIds.Count, 0,
                wmsProductSetAsProductAttributeName, wmsProductSetAsProductAttributeValue, productComponentIds));
        }
        
        // Sets with a blank code or name are dropped here without producing an error entity.
        return groupedProductSets.Where(p => !string.IsNullOrWhiteSpace(p.Key.Twr_Kod) && !string.IsNullOrWhiteSpace(p.Key.Twr_Nazwa)).Select(p =>
        {
            try
            {
                // Component entities are matched by parsing their reference as an integer id and
                // checking it against the component ids on this set's recipe lines.
                var productSetsComponentImports =
                    productSetsComponents.Where(psp => p.Select(ps => ps.Component_Twr_TwrId).Contains(int.Parse(psp.Reference.Reference))).ToList();
                
                // This check sits inside the try, so the exception becomes an error entity for
                // this set only.
                if(productSetsInTheirOwnComponents.Any(ps=>p.Key.Twr_TwrId==ps))
                    throw new ExternalIntegrationProductSetIsComponentOfItselfException(p.Key.Twr_TwrId);

                // A recipe line whose component could not be exported leaves fewer matches than
                // lines; for example, three lines but only two matched entities fails here.
                if (p.Count() != productSetsComponentImports.Count())
                    throw new ExternalIntegrationProductSetHasMoreComponentsInRecipeThanPossibleToFetchFromDbException(p.Key.Twr_TwrId);
                
                // A quantity modulo 1 above zero is fractional, so 2.5 fails while 2.0 passes, and
                // the int cast below loses nothing.
                if (p.Any(e=>e.Component_IloscJM%1>0))
                    throw new ExternalIntegrationProductSetHasComponenetsWithNotSupportedQuantityException(p.Key.Twr_TwrId);

                // Each component's quantity is taken from the first recipe line naming its id and
                // cast to int.
                return (IImportEntity<StockItemImportEntityReference>)new ImportEntity<StockItemImportEntityReference, IProductSetImport>(
                    new StockItemImportEntityReference(p.Key.Twr_TwrId.ToString(), p.Key.TwE_EAN, p.Key.Twr_Kod),
                    new ProductSetImport(
                        p.Key.Twr_TwrId.ToString(),
                        p.Key.Twr_Nazwa!,
                        p.Key.Twr_Kod!,
                        p.Key.TwE_EAN!,
                        productSetsComponentImports.Select(psp => new ProductSetComponentImport(psp, (int)p.First(ps => ps.Component_Twr_TwrId == int.Parse(psp.Reference.Reference)).Component_IloscJM)).OfType<IProductSetComponentImport>().ToList()));
            }
            catch (Exception ex)
            {
                // Any exception from the checks or the building, including a failed int.Parse of a
                // reference, becomes an error entity keyed by the set's id, EAN and code.
                return new ImportEntityError<StockItemImportEntityReference, IProductSetImport>(
                    new StockItemImportEntityReference(p.Key.Twr_TwrId.ToString(), p.Key.TwE_EAN, p.Key.Twr_Kod),
                    ex);
            }            
        }).ToList();
    }
}
