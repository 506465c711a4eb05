/*
 * Branch protection repository contract where updates take the full BranchRequest and deletion
 * takes only the branch key.
 */
using EldeRa.Net.GitHub.Repositories.Entities;
using EldeRa.Repositories;

namespace EldeRa.Net.GitHub.Repositories;

public interface IGitHubRepositoryBranchProtectionRepository : IRepository<BranchRequest>
{
  Task UpdateAsync(BranchRequest request, CancellationToken cancellationToken = default);
  /// <summary>
  /// A BranchRequest is also accepted here, since it derives from BranchIdentifierRequest.
  /// </summary>
  Task DeleteAsync(BranchIdentifierRequest request, CancellationToken cancellationToken = default);
}
