/*
 * Holds the number of approvals a pull request needs, serialized as
 * required_approving_review_count.
 */
namespace EldeRa.Net.GitHub.Client.Entities;

public sealed record GitHubRequiredPullRequestReviews(int RequiredApprovingReviewCount);
