/*
 * Sets and removes a branch's protection through a shared HttpClient whose base address the caller
 * supplies. UpdateAsync PUTs the whole protection entity and DeleteAsync sends a DELETE with no
 * body. Both build the same path and throw HttpRequestException on any non-success status.
 */
using System.Net.Http.Json;
using System.Text.Json;
using EldeRa.Net.GitHub.Repositories.Entities;

namespace EldeRa.Net.GitHub.Repositories;

public sealed class GitHubRepositoryBranchProtectionRepository(HttpClient httpClient)
  : IGitHubRepositoryBranchProtectionRepository
{
  /// <summary>
  /// Snake-case naming turns EnforceAdmins into enforce_admins, and nulls are not ignored, so all
  /// four keys are sent even when null.
  /// </summary>
  private static readonly JsonSerializerOptions Options = new() { PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower };

  public async Task UpdateAsync(BranchRequest request, CancellationToken cancellationToken = default)
  {
    using var response = await httpClient.PutAsJsonAsync(Path(request), request.Entity, Options, cancellationToken);
    response.EnsureSuccessStatusCode();
  }

  public async Task DeleteAsync(BranchIdentifierRequest request, CancellationToken cancellationToken = default)
  {
    using var response = await httpClient.DeleteAsync(Path(request), cancellationToken);
    response.EnsureSuccessStatusCode();
  }

  /// <summary>
  /// For owner o, name r and branch main this gives repos/o/r/branches/main/protection, with the
  /// values inserted unescaped.
  /// </summary>
  private static string Path(BranchIdentifierRequest request) =>
    $"repos/{request.Owner}/{request.Name}/branches/{request.Branch}/protection";
}
