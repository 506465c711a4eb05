/*
 * Holds four branch protection settings; the protection repository sends null ones as explicit
 * JSON nulls.
 */
namespace EldeRa.Net.GitHub.Client.Entities;

public sealed record GitHubBranchProtection(
  GitHubRequiredStatusChecks? RequiredStatusChecks,
  bool? EnforceAdmins,
  GitHubRequiredPullRequestReviews? RequiredPullRequestReviews,
  GitHubRestrictions? Restrictions);
