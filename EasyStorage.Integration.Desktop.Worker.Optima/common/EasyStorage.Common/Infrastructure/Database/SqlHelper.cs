namespace EasyStorage.Common.Infrastructure.Database;

public static class SqlHelper
{
    /// <summary>
    /// Quotes a name as a T-SQL identifier, like QUOTENAME: "a]b" becomes "[a]]b]".
    /// </summary>
    public static string QuoteName(string name) => "[" + name.Replace("]", "]]") + "]";
}
