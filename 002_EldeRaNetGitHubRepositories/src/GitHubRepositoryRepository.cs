/*
 * Updates a repository's settings with one PATCH to repos/{owner}/{name}, sending only the fields
 * that are set. It throws HttpRequestException when the status is not a success.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using EldeRa.Net.GitHub.Repositories.Entities;

namespace EldeRa.Net.GitHub.Repositories;

public sealed class GitHubRepositoryRepository(HttpClient httpClient) : IGitHubRepositoryRepository
{
  /// <summary>
  /// Null properties are dropped, so GitHubRepository(DeleteBranchOnMerge: true) sends only
  /// {"delete_branch_on_merge":true}.
  /// </summary>
  private static readonly JsonSerializerOptions Options = new()
  {
    PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
  };

  public async Task UpdateAsync(Request request, CancellationToken cancellationToken = default)
  {
    using var response = await httpClient.PatchAsJsonAsync(
      $"repos/{request.Owner}/{request.Name}", request.Entity, Options, cancellationToken);
    response.EnsureSuccessStatusCode();
  }
}
