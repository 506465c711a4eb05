/*
 * Splits a list string, with or without surrounding brackets, into items at commas, spaces and
 * line breaks, dropping empty pieces.
 */
using System;
using System.Text.Json;

namespace GitHubSecretsSync
{
    internal static class StringExtensions
    {
        static readonly char[] Separator = { ',', ' ', '\n', '\r' };

        /// <summary>
        /// Example: "[a, b]" trims to "a, b" and splits into "a" and "b"; an item containing a
        /// space also splits.
        /// </summary>
        public static string[] SplitArray(this string source) =>
            source
            .AsSpan()
            .TrimStart('[')
            .TrimEnd(']')
            .ToString()
            .Split(separator: Separator, StringSplitOptions.RemoveEmptyEntries);
    }
}
