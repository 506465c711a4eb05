/*
 * Holds the status check settings, a Strict flag and an array of context names, serialized as
 * strict and contexts.
 */
namespace EldeRa.Net.GitHub.Client.Entities;

public sealed record GitHubRequiredStatusChecks(bool Strict, string[] Contexts);
