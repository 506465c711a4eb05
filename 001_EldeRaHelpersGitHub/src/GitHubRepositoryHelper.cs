/*
 * Splits a repository string into owner and name, using the given default owner when there is no
 * slash, and throws ArgumentException on any null or empty part.
 */
using System;

namespace EldeRa.Helpers.GitHub;

/// <summary>
/// リポジトリヘルパークラス
/// </summary>
public static class GitHubRepositoryHelper
{
    /// <summary>
    /// オーナーとリポジトリ名を取得します
    /// </summary>
    /// <param name="repository">
    /// リポジトリ名<br/>
    /// <c>RepositoryName</c> または <c>owner/RepositoryName</c> の形式
    /// </param>
    /// <param name="defaultOwner">
    /// オーナー名が指定されていない場合のデフォルトのオーナー名
    /// </param>
    /// <returns>オーナーとリポジトリ名</returns>
    public static (string owner, string repositoryName) GetOwnerAndRepositoryName(string repository, string? defaultOwner = null)
    {
        ArgumentException.ThrowIfNullOrEmpty(repository);
        
        // A count of 2 keeps later slashes in the name, so "a/b/c" gives owner "a" and name "b/c".
        var split = repository.Split(@"/", 2);
        if (split.Length < 2)
        {
            // Reached only without a slash, so "repo" with default "me" returns ("me", "repo").
            ArgumentException.ThrowIfNullOrEmpty(defaultOwner);
            return (defaultOwner, repository);
        }
        
        var owner = split[0];
        var repositoryName = split[1];
        
        // Input such as "/repo" or "owner/" leaves an empty part and throws here.
        ArgumentException.ThrowIfNullOrEmpty(owner);
        ArgumentException.ThrowIfNullOrEmpty(repositoryName);
        
        return (owner, repositoryName);
    }
}
