// A stand-in for GitHub's REST API, not GitHub's code: only the three calls that the library's
// repositories make, with state kept in memory.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);
var settings = new ConcurrentDictionary<string, JsonObject>();
var protections = new ConcurrentDictionary<string, JsonObject>();
const string protection = "/repos/{owner}/{name}/branches/{branch}/protection";

app.Use(async (context, next) =>
{
    var authorization = context.Request.Headers.Authorization.ToString();
    // Any non-empty bearer token is accepted, unlike GitHub, which answers 401 for invalid tokens.
    if (authorization.StartsWith("Bearer ") && authorization.Length > "Bearer ".Length)
    {
        await next();
        return;
    }

    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
    await context.Response.WriteAsJsonAsync(new { message = "Requires authentication" });
});

app.MapPatch("/repos/{owner}/{name}", (string owner, string name, JsonObject body) =>
{
    // Unknown repositories are created on the first patch, unlike GitHub, which answers 404.
    var stored = settings.GetOrAdd($"{owner}/{name}", _ => []);
    foreach (var (key, value) in body)
    {
        stored[key] = value?.DeepClone();
    }

    Console.WriteLine($"settings of {owner}/{name}: {stored.ToJsonString()}");
    return stored;
});

app.MapPut(protection, (string owner, string name, string branch, JsonObject body) =>
{
    protections[$"{owner}/{name}/{branch}"] = body;
    Console.WriteLine($"protection of {owner}/{name} {branch}: {body.ToJsonString()}");
    return body;
});

app.MapDelete(protection, (string owner, string name, string branch) =>
{
    var removed = protections.TryRemove($"{owner}/{name}/{branch}", out _);
    Console.WriteLine($"protection of {owner}/{name} {branch}: {(removed ? "removed" : "not protected")}");
    return removed ? Results.NoContent() : Results.NotFound(new { message = "Branch not protected" });
});

app.Run();
