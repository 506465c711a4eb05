/*
 * Tests the GitHub helpers: Actions group markers on standard output, the token from GITHUB_TOKEN,
 * owner/name splitting and list splitting. The tests redirect Console output and set environment
 * variables for the whole process.
 */
using EldeRa.Helpers.GitHub;
using EldeRa.Helpers.GitHub.Actions;

namespace Backend.Tests;

public class HelperTests
{
    [Fact]
    public void LogGroupsWriteStartAndEndMarkers()
    {
        var output = new StringWriter();
        Console.SetOut(output);

        using (ActionsCommand.BeginGroup("build"))
        {
            // Only the start marker has been written inside the using block; disposing the group
            // adds ::endgroup::.
            Assert.Equal("::group::build\n", output.ToString());
        }
        GitHubActionsCommand.GroupStart("build");
        GitHubActionsCommand.GroupEnd();

        // Both APIs give identical markers: BeginGroup's dispose writes the end marker, and
        // GroupEnd writes it explicitly.
        Assert.Equal("::group::build\n::endgroup::\n::group::build\n::endgroup::\n", output.ToString());
        Assert.Throws<ArgumentException>(() => ActionsCommand.BeginGroup(""));
        Assert.Throws<ArgumentException>(() => GitHubActionsCommand.GroupStart(""));
    }

    [Fact]
    public void TokenComesFromGitHubTokenOrThrows()
    {
        Environment.SetEnvironmentVariable("GITHUB_TOKEN", "secret");
        Assert.Equal("secret", GitHubEnvironment.GetGitHubToken());

        Environment.SetEnvironmentVariable("GITHUB_TOKEN", "");
        Assert.Throws<InvalidOperationException>(GitHubEnvironment.GetGitHubToken);
    }

    [Fact]
    public void OwnerAndNameAreSplitAtTheFirstSlash()
    {
        // Only the first slash splits, so a/b/c gives owner a and name b/c; RepositoryHelper below
        // rejects that input instead.
        Assert.Equal(("a", "b/c"), GitHubRepositoryHelper.GetOwnerAndRepositoryName("a/b/c"));
        Assert.Equal(("o", "r"), GitHubRepositoryHelper.GetOwnerAndRepositoryName("r", "o"));
        Assert.ThrowsAny<ArgumentException>(() => GitHubRepositoryHelper.GetOwnerAndRepositoryName("r"));
        Assert.ThrowsAny<ArgumentException>(() => GitHubRepositoryHelper.GetOwnerAndRepositoryName("/r"));

        Assert.Equal(("a", "b"), RepositoryHelper.GetRepositoryOwnerAndName("a/b"));
        Assert.Throws<ArgumentException>(() => RepositoryHelper.GetRepositoryOwnerAndName("a/b/c"));
    }

    [Fact]
    public void ListInputIsSplitIntoItems()
    {
        // The brackets are stripped, and commas and newlines both separate items, with surrounding
        // spaces trimmed.
        Assert.Equal(["a", "b", "c"], "[a, b\nc]".SplitArray());
        Assert.Empty("[]".SplitArray());
    }
}
