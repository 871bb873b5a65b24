/*
 * Checks the simple record list page and the JSON list API it loads from. The API pages by
 * SkipCount and MaxResultCount, orders by RecordTime newest first, and redirects anonymous callers
 * to sign-in like the pages do.
 */
using System.Net;
using System.Text.Json;
using Zalvotia.Ics.Stretch.Records;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Tests;

public class RecordListTests : IClassFixture<StretchHostFactory>
{
    private readonly StretchHostFactory _factory;

    public RecordListTests(StretchHostFactory factory) => _factory = factory;

    [Fact]
    public async Task Record_list_page_loads_its_script()
    {
        var page = await (await _factory.SignInAsync("admin")).GetStringAsync("/Stretch/Simple/Record");

        Assert.Contains("<script src=\"/Pages/Stretch/Simple/Record/index.js\"></script>", page);
        Assert.Contains("<li>Stretch records</li>", page);
        // On this page the Stretch menu item is rendered with class "active".
        Assert.Contains("<a href=\"/Stretch/Home\" class=\"active\">Stretch</a>", page);
        Assert.Contains("id=\"btnLoadMore\"", page);
    }

    [Fact]
    public async Task List_api_pages_records_newest_first_for_signed_in_users_only()
    {
        var start = new DateTime(2026, 1, 1);
        // B1 to B12 fall on 2 to 13 January, so B12 is newest; totalCount 12 holds only while no
        // other record is in this class's own database.
        _factory.Seed(Enumerable.Range(1, 12)
            .Select(i => new StretchRecord { Id = Guid.NewGuid(), BridgeNo = "B" + i, RecordTime = start.AddDays(i) })
            .ToArray<object>());
        var client = await _factory.SignInAsync("guest");

        var first = JsonDocument.Parse(await client.GetStringAsync("/api/stretch/records?SkipCount=0&MaxResultCount=10")).RootElement;
        var second = JsonDocument.Parse(await client.GetStringAsync("/api/stretch/records?SkipCount=10&MaxResultCount=10")).RootElement;

        Assert.Equal(12, first.GetProperty("totalCount").GetInt32());
        Assert.Equal(10, first.GetProperty("items").GetArrayLength());
        Assert.Equal("B12", first.GetProperty("items")[0].GetProperty("bridgeNo").GetString());
        // Skipping 10 of 12 leaves the two oldest, B2 then B1.
        Assert.Equal(new[] { "B2", "B1" }, second.GetProperty("items").EnumerateArray().Select(r => r.GetProperty("bridgeNo").GetString()));

        var anonymous = await _factory.CreateAnonymousClient().GetAsync("/api/stretch/records");
        // Anonymous API calls get a redirect to sign-in rather than a 401.
        Assert.Equal(HttpStatusCode.Redirect, anonymous.StatusCode);
    }
}
