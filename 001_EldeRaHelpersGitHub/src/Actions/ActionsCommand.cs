/*
 * Writes GitHub Actions group commands to standard output, so log lines printed inside a using
 * block over BeginGroup fold into one collapsible section.
 */
namespace EldeRa.Helpers.GitHub.Actions;

public static class ActionsCommand
{
    public static IDisposable BeginGroup(string title)
    {
        ArgumentException.ThrowIfNullOrEmpty(title);
        return new GitHubActionsGroupDisposable(title);
    }

    private static void Group(string title)
    {
        Console.WriteLine($"::group::{title}");
    }

    private static void EndGroup()
    {
        Console.WriteLine("::endgroup::");
    }

    private readonly struct GitHubActionsGroupDisposable : IDisposable
    {
        /// <summary>
        /// The start marker is written here, so the group is already open when BeginGroup returns,
        /// and Dispose closes it.
        /// </summary>
        public GitHubActionsGroupDisposable(string title)
        {
            Group(title);
        }

        public void Dispose() => EndGroup();
    }
}
