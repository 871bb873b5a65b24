/*
 * Checks, over HTTP against a host from StretchHostFactory, who sees the Stretch menu item, that
 * pages send anonymous users to sign-in, the simple-view-mode redirect, a refused sign-in, and
 * where the module's pages and embedded script come from. All tests share the class fixture's host
 * and database except the one that needs a setting before the host is built.
 */
using System.Net;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Tests;

public class HostTests : IClassFixture<StretchHostFactory>
{
    private readonly StretchHostFactory _factory;

    public HostTests(StretchHostFactory factory) => _factory = factory;

    [Fact]
    public async Task Main_menu_shows_the_stretch_item_only_to_a_user_granted_the_permission()
    {
        // Only "admin" gets the item, and its exact anchor markup is matched, so any change to the
        // rendered attributes breaks this.
        var admin = await (await _factory.SignInAsync("admin")).GetStringAsync("/Stretch/Home");
        Assert.Contains("<a href=\"/Stretch/Home\" class=\"\">Stretch</a>", admin);

        var guest = await (await _factory.SignInAsync("guest")).GetStringAsync("/Stretch/Home");
        // GetStringAsync throws on a non-success status, so "guest" does get the page; only the
        // link is absent.
        Assert.DoesNotContain("href=\"/Stretch/Home\"", guest);
    }

    [Theory]
    [InlineData("/Stretch/Home")]
    [InlineData("/Stretch/Simple/Home")]
    [InlineData("/Stretch/Simple/Record")]
    public async Task Pages_ask_for_sign_in_then_render(string url)
    {
        // The client does not follow redirects, so the 302 challenge and its Location to the login
        // page are seen directly.
        var anonymous = await _factory.CreateAnonymousClient().GetAsync(url);
        Assert.Equal(HttpStatusCode.Redirect, anonymous.StatusCode);
        Assert.StartsWith("/Account/Login", anonymous.Headers.Location!.PathAndQuery);

        var signedIn = await (await _factory.SignInAsync("guest")).GetAsync(url);
        Assert.Equal(HttpStatusCode.OK, signedIn.StatusCode);
    }

    [Fact]
    public async Task Home_redirects_to_the_simple_home_in_simple_view_mode()
    {
        // A fresh factory is needed because Settings are applied only when a host is first built;
        // the using disposes it and deletes its database file.
        using var factory = new StretchHostFactory();
        factory.Settings["Settings:Zalvotia.Ics.Stretch.SimpleViewMode"] = "true";
        var response = await (await factory.SignInAsync("admin")).GetAsync("/Stretch/Home");

        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.Equal("/Stretch/Simple/Home", response.Headers.Location!.OriginalString);
    }

    [Fact]
    public async Task Sign_in_refuses_an_unknown_user_name()
    {
        var client = _factory.CreateAnonymousClient();
        var response = await StretchHostFactory.PostFormAsync(client, "/Account/Login", new() { ["UserName"] = "nobody" });

        // A refused name re-renders the login page with 200 and an error instead of redirecting,
        // and leaves the client signed out, as the next request shows.
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Contains("Unknown user name.", await response.Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.Redirect, (await client.GetAsync("/Stretch/Home")).StatusCode);
    }

    [Fact]
    public async Task Module_pages_come_from_its_application_part_and_its_embedded_files_are_served()
    {
        var parts = _factory.Services.GetRequiredService<ApplicationPartManager>().ApplicationParts;
        Assert.Single(parts.OfType<AssemblyPart>(), part => part.Assembly == typeof(StretchWeixinWebModule).Assembly);

        // Fetched without sign-in from a path under /Pages, served from the module's embedded
        // files.
        var script = await _factory.CreateAnonymousClient().GetAsync("/Pages/Stretch/Simple/Record/index.js");
        Assert.Equal(HttpStatusCode.OK, script.StatusCode);
        Assert.Contains("btnLoadMore", await script.Content.ReadAsStringAsync());
    }
}
