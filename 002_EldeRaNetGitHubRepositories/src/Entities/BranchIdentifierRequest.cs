/*
 * Carries the owner, name and branch strings that key a branch-level operation, with no payload.
 */
using EldeRa.Repositories;

namespace EldeRa.Net.GitHub.Repositories.Entities;

public record BranchIdentifierRequest(string Owner, string Name, string Branch) : IAggregateRoot;
