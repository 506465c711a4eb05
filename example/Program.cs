/*
 * For each repository in the first argument, enables delete-branch-on-merge, then sets and removes
 * protection on main, inside an Actions log group. Both repositories share one HttpClient carrying
 * the bearer token and user agent.
 */
using System.Net.Http.Headers;
using EldeRa.Helpers.GitHub;
using EldeRa.Helpers.GitHub.Actions;
using EldeRa.Net.GitHub.Client.Entities;
using EldeRa.Net.GitHub.Repositories;
using EldeRa.Net.GitHub.Repositories.Entities;

var api = Environment.GetEnvironmentVariable("GITHUB_API_URL") ?? "https://api.github.com";
// The appended slash keeps relative paths such as repos/o/r beneath the API URL, even when that
// URL has a path of its own.
using var httpClient = new HttpClient { BaseAddress = new Uri(api + "/") };
httpClient.DefaultRequestHeaders.Authorization =
    new AuthenticationHeaderValue("Bearer", GitHubEnvironment.GetGitHubToken());
httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("Backend-Example");

var repositories = new GitHubRepositoryRepository(httpClient);
var protections = new GitHubRepositoryBranchProtectionRepository(httpClient);
var protection = new GitHubBranchProtection(null, true, new GitHubRequiredPullRequestReviews(1), null);

// args[0] is a list like "[a, b]"; args[1], when given, is the owner for names that lack one.
foreach (var repository in args[0].SplitArray())
{
    var (owner, name) = GitHubRepositoryHelper.GetOwnerAndRepositoryName(repository, args.ElementAtOrDefault(1));
    using (ActionsCommand.BeginGroup($"{owner}/{name}"))
    {
        await repositories.UpdateAsync(new Request(owner, name, new GitHubRepository(DeleteBranchOnMerge: true)));
        await protections.UpdateAsync(new BranchRequest(owner, name, "main", protection));
        await protections.DeleteAsync(new BranchIdentifierRequest(owner, name, "main"));
        Console.WriteLine($"{owner}/{name}: settings updated, main protected and unprotected");
    }
}
