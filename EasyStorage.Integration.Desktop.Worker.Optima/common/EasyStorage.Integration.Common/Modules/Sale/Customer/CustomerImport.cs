namespace EasyStorage.Integration.Common.Modules.Sale.Customer;

/// <summary>
/// A customer with its billing data followed by its delivery data.
/// </summary>
public record CustomerImport(
    string? Reference,
    string? Name,
    string? FirstName,
    string? LastName,
    string? Email,
    string? CompanyName,
    string? Phone,
    string? Mobile,
    string? TaxId,
    string? CountryIsoCode,
    string? City,
    string? Street,
    string? PostCode,
    string? DeliveryName,
    string? DeliveryPhone,
    string? DeliveryEmail,
    string? DeliveryCountryIsoCode,
    string? DeliveryCity,
    string? DeliveryStreet,
    string? DeliveryPostCode);
