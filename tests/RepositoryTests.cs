/*
 * Tests each repository's HTTP call by routing an HttpClient through a handler that records the
 * method, URI and body and answers with a settable status. Each test checks the exact request
 * text, then switches the status to 404 and expects HttpRequestException from
 * EnsureSuccessStatusCode.
 */
using System.Net;
using EldeRa.Net.GitHub.Client.Entities;
using EldeRa.Net.GitHub.Repositories;
using EldeRa.Net.GitHub.Repositories.Entities;

namespace Backend.Tests;

public class RepositoryTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own handler and its own
    /// recorded state.
    /// </summary>
    private readonly RecordingHandler handler = new();

    private HttpClient Client => new(handler) { BaseAddress = new Uri("https://api.test/") };

    [Fact]
    public async Task SettingsUpdatePatchesTheRepository()
    {
        var repository = new GitHubRepositoryRepository(Client);
        var request = new Request("o", "r", new GitHubRepository(DeleteBranchOnMerge: true));

        await repository.UpdateAsync(request);

        // Only delete_branch_on_merge appears, because the settings repository's options omit null
        // fields.
        Assert.Equal("PATCH https://api.test/repos/o/r {\"delete_branch_on_merge\":true}", handler.Sent);
        handler.Status = HttpStatusCode.NotFound;
        await Assert.ThrowsAsync<HttpRequestException>(() => repository.UpdateAsync(request));
    }

    [Fact]
    public async Task ProtectionUpdatePutsAllFourKeys()
    {
        var repository = new GitHubRepositoryBranchProtectionRepository(Client);
        var request = new BranchRequest("o", "r", "main", new GitHubBranchProtection(null, true, null, null));

        await repository.UpdateAsync(request);

        // Unlike the settings request, null protection fields stay in the body as explicit nulls.
        Assert.Equal(
            "PUT https://api.test/repos/o/r/branches/main/protection {\"required_status_checks\":null,"
            + "\"enforce_admins\":true,\"required_pull_request_reviews\":null,\"restrictions\":null}",
            handler.Sent);
        handler.Status = HttpStatusCode.NotFound;
        await Assert.ThrowsAsync<HttpRequestException>(() => repository.UpdateAsync(request));
    }

    [Fact]
    public async Task ProtectionDeleteSendsNoBody()
    {
        var repository = new GitHubRepositoryBranchProtectionRepository(Client);
        var request = new BranchIdentifierRequest("o", "r", "main");

        await repository.DeleteAsync(request);

        // The trailing space stands for the empty body: Sent joins method, URI and body with
        // spaces even when Content is null.
        Assert.Equal("DELETE https://api.test/repos/o/r/branches/main/protection ", handler.Sent);
        handler.Status = HttpStatusCode.NotFound;
        await Assert.ThrowsAsync<HttpRequestException>(() => repository.DeleteAsync(request));
    }

    private sealed class RecordingHandler : HttpMessageHandler
    {
        /// <summary>
        /// This status is given to every response; it stays OK until a test sets NotFound.
        /// </summary>
        public HttpStatusCode Status = HttpStatusCode.OK;
        public string Sent = "";

        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var body = request.Content is null ? "" : await request.Content.ReadAsStringAsync(cancellationToken);
            Sent = $"{request.Method} {request.RequestUri} {body}";
            return new HttpResponseMessage(Status);
        }
    }
}
