using EasyStorage.Integration.Common.Modules.Stock.Shared;
using EasyStorage.Integration.Common.Shared.ImportEntity;

namespace EasyStorage.Integration.Common.Modules.Stock.ProductSet;

public interface IProductSetImport
{
}

public interface IProductSetComponentImport
{
}

public record ProductSetImport(string Id, string Name, string Code, string? Barcode, List<IProductSetComponentImport> Components) : IProductSetImport;

/// <summary>
/// One recipe row: the exported product or product set and how many of it the set holds.
/// </summary>
public record ProductSetComponentImport(IImportEntity<StockItemImportEntityReference> StockItem, int Quantity) : IProductSetComponentImport;
