/*
 * Adds a GitHubBranchProtection entity to the branch key, so one request carries both target and
 * payload.
 */
using EldeRa.Net.GitHub.Client.Entities;

namespace EldeRa.Net.GitHub.Repositories.Entities;

public sealed record BranchRequest(string Owner, string Name, string Branch, GitHubBranchProtection Entity)
    : BranchIdentifierRequest(Owner, Name, Branch);
