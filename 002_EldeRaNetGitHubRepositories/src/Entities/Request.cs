/*
 * Pairs an owner and name with a GitHubRepository entity for repository-level operations.
 */
using EldeRa.Net.GitHub.Client.Entities;
using EldeRa.Repositories;

namespace EldeRa.Net.GitHub.Repositories.Entities;

public sealed record Request(string Owner, string Name, GitHubRepository Entity) : IAggregateRoot;
