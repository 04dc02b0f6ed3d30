using System.Resources;

namespace EasyStorage.Common.Infrastructure.Extensions;

public static class ResourceManagerExtensions
{
    /// <summary>
    /// The resource string stored under the enum member's name; a member without one gives its
    /// name.
    /// </summary>
    public static string GetLocalizedString<T>(this ResourceManager resourceManager, T value) where T : struct, Enum
        => resourceManager.GetString(value.ToString()) ?? value.ToString();
}
