/*
 * Gives one negative integer a name, visible only inside this assembly.
 */
namespace EasyStorage.Integration.Desktop.Worker.Optima.Infrastructure.Enum;

internal enum GidTypeEnum
{
    ProductCategory = -16
}
