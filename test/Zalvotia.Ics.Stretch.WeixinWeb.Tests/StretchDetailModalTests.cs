/*
 * Checks the stretch detail page, reached by stretchRealRecordId, and its .3 variant, using
 * details seeded with a platform that may or may not exist. The details' StretchId points at no
 * record, so these pages need only the detail and, for the platform line, the platform.
 */
using System.Net;
using Zalvotia.Ics.Stretch.Platforms;
using Zalvotia.Ics.Stretch.Records;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Tests;

public class StretchDetailModalTests : IClassFixture<StretchHostFactory>
{
    private readonly StretchHostFactory _factory;

    public StretchDetailModalTests(StretchHostFactory factory) => _factory = factory;

    private StretchDetail SeedDetail(Guid platformId)
    {
        // TensionControl 1395 is the base of the tension values the pages show; the time part of
        // RecordTime is expected as 09:40:05.
        var detail = new StretchDetail
        {
            Id = Guid.NewGuid(), StretchId = Guid.NewGuid(), PlatFormId = platformId, TensionControl = 1395,
            RecordTime = new DateTime(2026, 12, 1, 9, 40, 5)
        };
        _factory.Seed(detail);
        return detail;
    }

    [Fact]
    public async Task Detail_page_shows_the_platform_record_time_and_tension_results_or_a_placeholder_for_an_unknown_platform()
    {
        var platform = new Platform { Id = Guid.NewGuid(), Name = "Platform 1", Region = "North" };
        _factory.Seed(platform);
        var client = await _factory.SignInAsync("guest");

        var page = await client.GetStringAsync($"/Stretch/Record/DetailModal?stretchRealRecordId={SeedDetail(platform.Id).Id}");

        Assert.Matches(@"col-md-6"">\s*Platform 1\s*</div>\s*<div class=""col-md-6"">\s*North", page);
        Assert.Contains("09:40:05", page);
        // These equal 1395 times 0.1, 0.2, 0.5, 1 and 1.01 (1408.95), shown at one decimal.
        foreach (var value in new[] { "139.5", "279.0", "697.5", "1395.0", "1409.0" })
        {
            Assert.Matches($@"<td>\s*{value}\s*</td>", page);
        }

        // A PlatFormId with no platform still renders, with the name and region slot left as empty
        // parentheses.
        var unknown = await client.GetStringAsync($"/Stretch/Record/DetailModal?stretchRealRecordId={SeedDetail(Guid.NewGuid()).Id}");
        Assert.Matches(@"col-md-12"">\s*\(\)\s*</div>", unknown);
    }

    [Fact]
    public async Task Detail_modal_3_shows_the_record_id_and_tension_values_of_the_detail()
    {
        var detail = SeedDetail(Guid.NewGuid());

        // This variant answers an anonymous client with 200 instead of redirecting.
        var response = await _factory.CreateAnonymousClient().GetAsync($"/Stretch/Record/DetailModal.3?stretchRealRecordId={detail.Id}");
        var page = await response.Content.ReadAsStringAsync();

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Matches($@"<td>{detail.StretchId}</td>", page);
        Assert.Matches(@"<td>\s*1409.0\s*</td>", page);
        Assert.Contains("<div class=\"modal\"><div class=\"modal-dialog modal-lg\">", page);
    }
}
