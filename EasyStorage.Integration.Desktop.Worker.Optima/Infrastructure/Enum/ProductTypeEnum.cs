/*
 * Names two product kinds, with service as 0 and product as 1.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;

public enum ProductTypeEnum
{
    Service = 0,
    Product = 1
}
