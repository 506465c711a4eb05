/*
 * Holds repository settings for a patch; each defaults to null, and the settings repository leaves
 * null ones out of the body.
 */
namespace EldeRa.Net.GitHub.Client.Entities;

public sealed record GitHubRepository(
  string? Description = null,
  string? Homepage = null,
  bool? Private = null,
  bool? HasIssues = null,
  bool? HasWiki = null,
  string? DefaultBranch = null,
  bool? DeleteBranchOnMerge = null);
