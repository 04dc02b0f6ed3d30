namespace EasyStorage.Common.Infrastructure.Extensions;

public static class EnumerableExtensions
{
    /// <summary>
    /// Joins the values with "," and leaves out nulls and empty strings; none left gives "".
    /// </summary>
    public static string JoinByCommaIfNotNull(this IEnumerable<string> values)
        => string.Join(",", values.Where(v => !string.IsNullOrEmpty(v)));
}
