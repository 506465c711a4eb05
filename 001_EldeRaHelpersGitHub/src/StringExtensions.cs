namespace EldeRa.Helpers.GitHub;

public static class StringExtensions
{
    private static readonly char[] Separator = [',', ' ', '\n', '\r'];

    /// <summary>
    /// Every leading '[' and trailing ']' is stripped. "[a, b\nc]" gives
    /// ["a","b","c"]; "[]" gives an empty array.
    /// </summary>
    public static string[] SplitArray(this string source)
    {
        return source
            .AsSpan()
            .TrimStart('[')
            .TrimEnd(']')
            .ToString()
            .Split(Separator, StringSplitOptions.RemoveEmptyEntries);
    }
}
