/*
 * Checks the home page's random fact dialog against the real facts file, serving HTTP requests
 * straight from the test output's wwwroot. WwwrootHandler records each requested path and answers
 * with the file's text or 404. The test registers an HttpClient on that handler, renders a dialog
 * provider, opens the dialog and asks for another fact, then checks both fetches and the shown
 * text.
 */
using System.Net;
using System.Text.Json;
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using Xunit;

namespace ZalvoVo.Tests;

public class RandomFactTests
{
    /// <summary>
    /// Assumes the site's wwwroot is copied into the test output directory; PageTests also checks
    /// files against it.
    /// </summary>
    internal static readonly string Wwwroot = Path.Combine(AppContext.BaseDirectory, "wwwroot");

    /// <summary>Answers each GET with the file of that path under the site's wwwroot.</summary>
    private sealed class WwwrootHandler : HttpMessageHandler
    {
        public List<string> Paths { get; } = new();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Paths.Add(request.RequestUri.AbsolutePath);
            // Trimming the slash keeps Path.Combine from treating the request path as rooted.
            var file = Path.Combine(Wwwroot, request.RequestUri.AbsolutePath.TrimStart('/'));
            return Task.FromResult(File.Exists(file)
                ? new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(File.ReadAllText(file)) }
                : new HttpResponseMessage(HttpStatusCode.NotFound));
        }
    }

    [Fact]
    public async Task RandomFactButtonShowsAFactFromTheFileAndAnotherOnRequest()
    {
        // Every value of a "fact" property in the JSON array; each shown fact must be one of
        // these.
        var facts = JsonDocument.Parse(File.ReadAllText(Path.Combine(Wwwroot, "data", "random-facts.json")))
            .RootElement.EnumerateArray().Select(f => f.GetProperty("fact").GetString()).ToList();
        var handler = new WwwrootHandler();
        await using var ctx = PageTests.NewContext();
        // Registered before any render so the page's injected HttpClient goes through the handler.
        ctx.Services.AddScoped(_ => new HttpClient(handler) { BaseAddress = new Uri("http://localhost/") });
        // Dialogs appear inside the provider's markup, so it is rendered before the page and
        // queried for them.
        var dialogs = ctx.Render<MudDialogProvider>();
        var home = ctx.Render<ZalvoVo.Pages.Index>();

        home.Find("button").Click();
        // The fact is fetched asynchronously, so the assertion retries until the content arrives.
        dialogs.WaitForAssertion(() => Assert.Contains(dialogs.Find(".dialogContent").TextContent, facts));
        Assert.Contains("Random Fact", dialogs.Find(".dialogTitle").TextContent);

        dialogs.Find(".mud-dialog-actions button").Click();
        // Asking for another fact fetches the file again, making exactly two requests.
        dialogs.WaitForAssertion(() => Assert.Equal(2, handler.Paths.Count));
        Assert.All(handler.Paths, path => Assert.Equal("/data/random-facts.json", path));
        // The new fact may repeat the first one; it only has to come from the file.
        dialogs.WaitForAssertion(() => Assert.Contains(dialogs.Find(".dialogContent").TextContent, facts));
    }
}
