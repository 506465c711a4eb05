/*
 * Repository contract over Request, adding a cancellable asynchronous update of the carried
 * GitHubRepository entity.
 */
using EldeRa.Net.GitHub.Repositories.Entities;
using EldeRa.Repositories;

namespace EldeRa.Net.GitHub.Repositories;

public interface IGitHubRepositoryRepository : IRepository<Request>
{
  Task UpdateAsync(Request request, CancellationToken cancellationToken = default);
}
