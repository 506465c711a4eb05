/*
 * Splits an owner/repo string into its two parts, rejecting null or empty input and any other
 * shape.
 */
namespace EldeRa.Helpers.GitHub;

public static class RepositoryHelper
{
    public static (string Owner, string Repository) GetRepositoryOwnerAndName(string repository)
    {
        ArgumentException.ThrowIfNullOrEmpty(repository);

        // The pattern needs exactly two non-empty pieces: "octo/app" gives ("octo", "app"), while
        // "octo/app/x", "octo/" and "octo" throw.
        if (repository.Split('/') is not [{ Length: > 0 } owner, { Length: > 0 } name])
        {
            throw new ArgumentException("Invalid repository format. Expected format is owner/repo.");
        }

        return (owner, name);
    }
}
