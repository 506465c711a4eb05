using System;

namespace EldeRa.Helpers.GitHub;

/// <summary>
/// コマンドヘルパークラス
/// </summary>
/// <see href="https://docs.github.com/ja/enterprise-server@3.8/actions/using-workflows/workflow-commands-for-github-actions"></see>
public static class GitHubActionsCommand
{
    /// <summary>
    /// グループを開始するコマンドを出力します
    /// </summary>
    /// <param name="title">グループのタイトル</param>
    public static void GroupStart(string title)
    {
        // An empty title would emit a bare group command; null or empty throws before anything is
        // written.
        ArgumentException.ThrowIfNullOrEmpty(title);
        
        Console.WriteLine($"::group::{title}");
    }

    /// <summary>
    /// グループを終了するコマンドを出力します
    /// </summary>
    public static void GroupEnd()
    {
        // Closes the most recent group, so calls must pair with GroupStart.
        Console.WriteLine("::endgroup::");
    }
}
