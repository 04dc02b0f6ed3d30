/*
 * A supplier by reference; its name and country code may be null.
 */
namespace EasyStorage.Integration.Common.Modules.Purchase.Supplier;

public record SupplierImport(string Reference, string? Name, string? CountryIsoCode);
