/*
 * Reads the GITHUB_TOKEN environment variable, throwing InvalidOperationException when it is unset
 * or empty rather than returning null or an empty string.
 */
namespace EldeRa.Helpers.GitHub;

public static class GitHubEnvironment
{
    public static string GetGitHubToken()
    {
        var token = System.Environment.GetEnvironmentVariable("GITHUB_TOKEN");
        if (!string.IsNullOrEmpty(token))
        {
            return token;
        }

        throw new InvalidOperationException("GITHUB_TOKEN is not set.");
    }
}
