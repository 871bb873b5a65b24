// Stand-in for ABP's Bootstrap tag helpers: the same elements written as plain Bootstrap-like markup.
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using System.Text.Encodings.Web;

namespace Volo.Abp.AspNetCore.Mvc.UI.TagHelpers
{
    public abstract class AbpTagHelper(string tagName, string cssClass) : TagHelper
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = tagName;
            output.TagMode = TagMode.StartTagAndEndTag;
            if (cssClass != "")
            {
                output.AddClass(cssClass, HtmlEncoder.Default);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal
{
    using Volo.Abp.AspNetCore.Mvc.UI.TagHelpers;

    public class AbpModalTagHelper() : AbpTagHelper("div", "modal")
    {
        public string? Size { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            var size = Size switch { "Small" => " modal-sm", "Large" => " modal-lg", "XLarge" => " modal-xl", _ => "" };
            output.PreContent.AppendHtml($"<div class=\"modal-dialog{size}\"><div class=\"modal-content\">");
            output.PostContent.AppendHtml("</div></div>");
        }
    }

    public class AbpModalHeaderTagHelper() : AbpTagHelper("div", "modal-header")
    {
        public string? Title { get; set; }

        public bool ShowCloseButton { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            output.PreContent.AppendHtml("<h5 class=\"modal-title\">").Append(Title ?? "").AppendHtml("</h5>");
            if (ShowCloseButton)
            {
                output.PostContent.AppendHtml("<button type=\"button\" class=\"btn-close\" data-bs-dismiss=\"modal\" aria-label=\"Close\"></button>");
            }
        }
    }

    public class AbpModalBodyTagHelper() : AbpTagHelper("div", "modal-body");
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Table
{
    using Volo.Abp.AspNetCore.Mvc.UI.TagHelpers;

    public class AbpTableTagHelper() : AbpTagHelper("table", "table")
    {
        public bool StripedRows { get; set; }

        public bool Hover { get; set; }

        public bool Responsive { get; set; }

        /// <summary>
        /// Responsive only adds table-responsive to the table itself; ABP wraps the table in a div
        /// carrying that class, which is where Bootstrap expects it.
        /// </summary>
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            foreach (var (on, cssClass) in new[] { (StripedRows, "table-striped"), (Hover, "table-hover"), (Responsive, "table-responsive") })
            {
                if (on)
                {
                    output.AddClass(cssClass, System.Text.Encodings.Web.HtmlEncoder.Default);
                }
            }
        }
    }

    public class AbpTableThTagHelper() : AbpTagHelper("th", "");

    public class AbpTableTdTagHelper() : AbpTagHelper("td", "");
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Grid
{
    using Volo.Abp.AspNetCore.Mvc.UI.TagHelpers;

    public class AbpRowTagHelper() : AbpTagHelper("div", "row");

    [HtmlTargetElement("abp-column")]
    public class AbpColumnTagHelper() : AbpTagHelper("div", "")
    {
        /// <summary>Written as "_6" for six of twelve columns.</summary>
        public string? SizeMd { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            output.AddClass(SizeMd == null ? "col" : "col-md-" + SizeMd.TrimStart('_'), System.Text.Encodings.Web.HtmlEncoder.Default);
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Card
{
    using Volo.Abp.AspNetCore.Mvc.UI.TagHelpers;

    public class AbpCardTagHelper() : AbpTagHelper("div", "card");

    public class AbpCardBodyTagHelper() : AbpTagHelper("div", "card-body");
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Tab
{
    using Volo.Abp.AspNetCore.Mvc.UI.TagHelpers;

    /// <summary>
    /// Only the pane container is written, with no nav list of titles and no pane marked active;
    /// ABP's tabs render both.
    /// </summary>
    public class AbpTabsTagHelper() : AbpTagHelper("div", "tab-content");

    public class AbpTabTagHelper() : AbpTagHelper("section", "tab-pane")
    {
        public string? Title { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            output.PreContent.AppendHtml("<h5 class=\"nav-link\">").Append(Title ?? "").AppendHtml("</h5>");
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
    using Volo.Abp.AspNetCore.Mvc.UI.TagHelpers;

    public class AbpScriptTagHelper() : AbpTagHelper("script", "")
    {
        public string? Src { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);
            // The src is written exactly as given; ABP's abp-script goes through its bundling
            // system and adds a version query to the URL.
            output.Attributes.SetAttribute("src", Src);
        }
    }
}
