/*
 * Exercises the record detail modal page and its .2 and .4 variants with records seeded straight
 * into the database, plus the DetailModalCells helpers rendered to strings. SeedRecord gives every
 * record one unqualified detail, so each page has a detail row to show. Assertions match rendered
 * markup, some down to exact whitespace, so layout changes in the views can break them.
 */
using System.Globalization;
using System.Net;
using System.Text.Encodings.Web;
using Ics.Stretch.WeixinWeb.Pages.Stretch.Simple.Record;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Stretch.Localization;
using Zalvotia.Ics.Stretch.Records;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Tests;

public class RecordDetailModalTests : IClassFixture<StretchHostFactory>
{
    private const string Page = "/Stretch/Records/StretchRecord/DetailModal";
    private readonly StretchHostFactory _factory;

    public RecordDetailModalTests(StretchHostFactory factory) => _factory = factory;

    private StretchRecord SeedRecord(bool isQualified, bool isClosed = false)
    {
        var record = new StretchRecord
        {
            Id = Guid.NewGuid(), ContractingUnit = "Unit A", BridgeNo = "K12+300", SteelStrandCount = 7, Strength = "C50",
            IsQualified = isQualified, IsClosed = isClosed, CloserName = isClosed ? "Li Lei" : null,
            CloseTime = new DateTime(2026, 12, 1, 10, 0, 0), Reason = "Slipped wedge"
        };
        // The detail points at the record through StretchId and both are saved in one call, before
        // any page is requested.
        _factory.Seed(record, new StretchDetail
        {
            Id = Guid.NewGuid(), StretchId = record.Id, Name = "Hole 1", DataItemName = "Elongation", RecordResult = "6 %",
            DataItemStatus = EnumDataItemStatus.Unqualified, IsQualified = false
        });
        return record;
    }

    [Fact]
    public async Task Detail_modal_shows_details_close_information_and_handling_only_while_not_qualified()
    {
        var client = await _factory.SignInAsync("admin");
        var unqualified = SeedRecord(isQualified: false, isClosed: true);

        // A110Elongation comes from the query string, not the database, and is shown at one
        // decimal: 12.34 becomes 12.3.
        var page = await client.GetStringAsync($"{Page}?Id={unqualified.Id}&A110Elongation=12.34");

        Assert.Contains("<th>Hole 1</th>", page);
        Assert.Contains("Not qualified", page);
        Assert.Matches(@"Closer name\s*</th>\s*<td>\s*Li Lei", page);
        Assert.Contains("处理结果", page);
        // Matches the view's exact line break and indentation around the cell, so reformatting
        // that view breaks this assertion.
        Assert.Contains("<td>\r\n                                12.3\r\n", page);
        // Each detail row links to the stretch detail page by stretchRealRecordId.
        Assert.Contains($"/Stretch/Record/DetailModal?stretchRealRecordId=", page);

        var qualified = SeedRecord(isQualified: true);
        Assert.DoesNotContain("处理结果", await client.GetStringAsync($"{Page}?Id={qualified.Id}"));
    }

    [Fact]
    public async Task Detail_modal_2_shows_the_record_fields_and_the_data_items_of_its_details()
    {
        var record = SeedRecord(isQualified: true);

        var page = await (await _factory.SignInAsync("guest")).GetStringAsync($"{Page}.2?Id={record.Id}");

        Assert.Matches(@"Contracting unit\s*</th>\s*<td abp-table-style>\s*Unit A", page);
        Assert.Matches(@"Steel strand count\s*</th>\s*<td abp-table-style>\s*7", page);
        // Decoding first lets the full-width colon match whether the page writes it raw or as an
        // HTML entity.
        Assert.Contains("Elongation：6 %", WebUtility.HtmlDecode(page));
        Assert.Matches(@"color:red;"">\s*Unqualified", page);
    }

    [Fact]
    public async Task Detail_modal_4_shows_the_close_information_and_the_detail_sent_in_the_query()
    {
        var record = SeedRecord(isQualified: false, isClosed: true);

        // The hole location is shown as sent, while 30.84 is expected to appear as 31.1, so that
        // cell shows a value derived from the sent one, not the raw number.
        var page = await (await _factory.SignInAsync("guest")).GetStringAsync(
            $"{Page}.4?Id={record.Id}&HoleLocation=N7&A1100Pressure=30.84");

        Assert.Matches(@"Reason\s*</th>\s*<td>\s*Slipped wedge", page);
        Assert.Matches(@"<td>\s*N7\s*</td>", page);
        Assert.Contains("31.1", page);
    }

    [Fact]
    public async Task Close_form_is_labelled_with_the_localized_display_names()
    {
        var record = SeedRecord(isQualified: false);

        var page = await (await _factory.SignInAsync("admin")).GetStringAsync($"{Page}?Id={record.Id}");

        // Exact tag-helper output for CloseModel: ids use underscores, while names keep the dotted
        // path that the close post below binds to.
        Assert.Contains("<label class=\"form-label\" for=\"CloseModel_TreatmentMethod\">Treatment method</label>", page);
        Assert.Contains("id=\"CloseModel_CloserName\" name=\"CloseModel.CloserName\" readonly=\"readonly\"", page);
        Assert.Contains("<textarea class=\"form-control\" id=\"CloseModel_Result\" name=\"CloseModel.Result\" rows=\"4\">", page);
        Assert.Contains("<input id=\"CloseModel_CloserId\" name=\"CloseModel.CloserId\" type=\"hidden\"", page);
    }

    [Fact]
    public async Task Admin_closes_and_reopens_a_record_and_a_post_without_antiforgery_token_is_refused()
    {
        var record = SeedRecord(isQualified: false);
        var client = await _factory.SignInAsync("admin");
        var url = $"{Page}?Id={record.Id}";

        // The CloserName sent here is ignored: the saved closer is the signed-in "admin", with a
        // CloserId set.
        var closed = await StretchHostFactory.PostFormAsync(client, url, new()
        {
            ["Id"] = record.Id.ToString(), ["CloseModel.IsClosed"] = "true", ["CloseModel.CloserName"] = "someone else",
            ["CloseModel.Reason"] = "Low elongation", ["CloseModel.TreatmentMethod"] = "Re-tension", ["CloseModel.Result"] = "Passed"
        });
        Assert.Equal(HttpStatusCode.NoContent, closed.StatusCode);
        var saved = _factory.Query(db => db.StretchRecords.Single(r => r.Id == record.Id));
        Assert.True(saved.IsClosed);
        Assert.Equal("admin", saved.CloserName);
        Assert.NotNull(saved.CloserId);
        Assert.Equal(("Low elongation", "Re-tension", "Passed"), (saved.Reason, saved.TreatmentMethod, saved.Result));

        // Reopening sends only IsClosed=false; the closer name becomes an empty string and
        // CloserId Guid.Empty, not null.
        await StretchHostFactory.PostFormAsync(client, url, new() { ["Id"] = record.Id.ToString(), ["CloseModel.IsClosed"] = "false" });
        var reopened = _factory.Query(db => db.StretchRecords.Single(r => r.Id == record.Id));
        Assert.False(reopened.IsClosed);
        Assert.Equal(("", Guid.Empty), (reopened.CloserName, reopened.CloserId));

        // Same signed-in client and cookies but no __RequestVerificationToken field, so only the
        // missing token sets this post apart and yields 400.
        var forged = await client.PostAsync(url, new FormUrlEncodedContent(new Dictionary<string, string> { ["CloseModel.IsClosed"] = "true" }));
        Assert.Equal(HttpStatusCode.BadRequest, forged.StatusCode);
    }

    [Fact]
    public void Detail_modal_cells_follow_the_culture_and_show_the_qualified_text_in_green_or_red()
    {
        var l = _factory.Services.GetRequiredService<IHtmlLocalizer<StretchResource>>();
        var culture = CultureInfo.CurrentCulture;
        // CurrentCulture is restored in finally so a failing assertion cannot leave de-DE set for
        // code that runs after it.
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // Under de-DE the cell formats 12.34 with the current culture at one decimal, giving
            // 12,3.
            Assert.Contains("12,3", Render(DetailModalCells.ElongationCell(12.34)));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        // The localizer is taken from the host's services, so the cell text is the same localized
        // string the pages render.
        Assert.Matches(@"color:green;"">\s*Qualified\s*</span>", Render(DetailModalCells.QualifiedCell(true, l)));
        Assert.Matches(@"color:red;"">\s*Not qualified\s*</span>", Render(DetailModalCells.QualifiedCell(false, l)));
    }

    /// <summary>
    /// Writes the content with the default HTML encoder, as a view would, and returns the markup.
    /// </summary>
    private static string Render(IHtmlContent content)
    {
        using var writer = new StringWriter();
        content.WriteTo(writer, HtmlEncoder.Default);
        return writer.ToString();
    }
}
