/*
 * Holds lists of user and team names, serialized as users and teams.
 */
namespace EldeRa.Net.GitHub.Client.Entities;

public sealed record GitHubRestrictions(string[] Users, string[] Teams);
