/*
 * Renders the site's pages with bUnit and checks their markup and behaviour: routing inside the
 * shared navigation, skill star ratings, portfolio card toggling, that each rendered image and
 * download exists on disk, and the contact email link. NewContext builds the context every test
 * starts from, and RandomFactTests reuses it. The file check resolves paths against
 * RandomFactTests.Wwwroot.
 */
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using Xunit;

namespace ZalvoVo.Tests;

public class PageTests
{
    internal static BunitContext NewContext()
    {
        var ctx = new BunitContext();
        // Loose mode answers unplanned JS interop calls with default values instead of throwing,
        // so MudBlazor components can render.
        ctx.JSInterop.Mode = JSRuntimeMode.Loose;
        ctx.Services.AddMudServices();
        return ctx;
    }

    [Theory]
    [InlineData("/", "Alex Rivers")]
    [InlineData("/skills", "Skills")]
    [InlineData("/portfolio", "Portfolio")]
    [InlineData("/contact", "Alex Rowan")]
    [InlineData("/no-such-page", "nothing at this address")]
    public async Task RouterRendersEachAddressInsideTheLayout(string address, string expected)
    {
        await using var ctx = NewContext();
        // Navigating before rendering App makes the router pick the page for that address; the
        // unknown address exercises the not-found content.
        ctx.Services.GetRequiredService<NavigationManager>().NavigateTo(address);

        var app = ctx.Render<App>();

        var links = app.FindAll("nav a").Select(a => a.TextContent).ToArray();
        Assert.Equal(new[] { "Home", "Skills", "Portfolio", "Contact" }, links);
        Assert.Contains(expected, app.Find("main").TextContent);
    }

    [Fact]
    public async Task SkillsShowFiveStarsWithTheRatingMarkedAndATooltip()
    {
        await using var ctx = NewContext();
        var page = ctx.Render<ZalvoVo.Pages.Skills>();

        Assert.Equal(new[] { "Programming Languages", "Frameworks & SDKs", "Game Engines", "Tools", "Databases" },
            page.FindAll(".skills-category > h2").Select(h => h.TextContent));
        foreach (var (name, rating) in new[] { ("C#", 5), ("Java", 4), ("C++", 3), ("Godot", 2) })
        {
            // Single throws unless exactly one item carries that name, so skill names must be
            // unique.
            var item = page.FindAll(".skill-item").Single(i => i.QuerySelector("h3").TextContent == name);
            Assert.Equal(5, item.QuerySelectorAll(".fa-star").Length);
            Assert.Equal(rating, item.QuerySelectorAll(".fa-star.checked").Length);
            Assert.StartsWith(name, item.GetAttribute("data-tooltip"));
        }
    }

    [Fact]
    public async Task PortfolioDescriptionTogglesOnlyItsOwnCard()
    {
        await using var ctx = NewContext();
        var page = ctx.Render<ZalvoVo.Pages.Portfolio>();
        Assert.Equal(9, page.FindAll(".card").Count);
        // Elements with mt-2 inside a card are the expanded descriptions, so none may show before
        // any click.
        Assert.Empty(page.FindAll(".card .mt-2"));

        // The fourth card's button; the second click on it collapses the description again.
        page.FindAll(".card button")[3].Click();
        var shown = Assert.Single(page.FindAll(".card .mt-2"));
        Assert.Contains("Blue, a chef", shown.TextContent);
        // The parent's text includes the card title, which ties the description to its own card.
        Assert.Contains("Lost Dreams", shown.ParentElement.TextContent);

        page.FindAll(".card button")[3].Click();
        Assert.Empty(page.FindAll(".card .mt-2"));
    }

    [Fact]
    public async Task EveryImageAndDownloadTheSiteRendersIsShipped()
    {
        await using var ctx = NewContext();
        var pages = new IRenderedComponent<ComponentBase>[]
        {
            ctx.Render<ZalvoVo.Pages.Index>(), ctx.Render<ZalvoVo.Pages.Portfolio>(), ctx.Render<ZalvoVo.Pages.Contact>(),
        };

        var paths = pages.SelectMany(page => page.FindAll("img").Select(img => img.GetAttribute("src"))
            .Concat(page.FindAll("a[download]").Select(a => a.GetAttribute("href")))).ToList();

        Assert.Equal(14, paths.Count);
        // The leading slash is trimmed because Path.Combine would otherwise discard Wwwroot for a
        // rooted path.
        Assert.All(paths, path => Assert.True(File.Exists(Path.Combine(RandomFactTests.Wwwroot, path.TrimStart('/'))), path));
    }

    [Fact]
    public async Task ContactEmailButtonOpensMailto()
    {
        await using var ctx = NewContext();
        var page = ctx.Render<ZalvoVo.Pages.Contact>();

        page.Find("a.email-link").Click();

        var navigation = ctx.Services.GetRequiredService<BunitNavigationManager>();
        var entry = navigation.History.First();
        Assert.Equal("mailto:alex.rowan@mail.example?subject=Contact Alex Rowan", entry.Uri);
        // ForceLoad requests a full navigation rather than in-app routing.
        Assert.True(entry.Options.ForceLoad);
    }
}
