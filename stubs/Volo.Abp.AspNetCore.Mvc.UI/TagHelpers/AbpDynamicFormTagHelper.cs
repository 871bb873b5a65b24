// Stand-in for ABP's dynamic form: a post form with a field for each simple property of the model,
// labelled by its (localized) display name, honouring HiddenInput, ReadOnlyInput and TextArea.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyInput : Attribute
{
}

[AttributeUsage(AttributeTargets.Property)]
public class TextArea : Attribute
{
    public int Rows { get; set; }
}

public class AbpDynamicFormTagHelper(IHtmlGenerator generator, IUrlHelperFactory urlHelperFactory) : TagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; } = default!;

    [HtmlAttributeName("asp-page")]
    public string? Page { get; set; }

    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; } = default!;

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "form";
        output.TagMode = TagMode.StartTagAndEndTag;
        output.Attributes.SetAttribute("method", "post");
        if (Page != null)
        {
            output.Attributes.SetAttribute("action", urlHelperFactory.GetUrlHelper(ViewContext).Page(Page));
        }
        foreach (var property in Model.ModelExplorer.Properties)
        {
            var metadata = property.Metadata;
            if (metadata.IsComplexType || metadata.IsEnumerableType && metadata.ModelType != typeof(string))
            {
                continue;
            }
            var name = Model.Name + "." + metadata.PropertyName;
            var attributes = ((DefaultModelMetadata)metadata).Attributes.PropertyAttributes!;
            if (attributes.OfType<HiddenInputAttribute>().Any())
            {
                output.PreContent.AppendHtml(generator.GenerateHidden(ViewContext, property, name, property.Model, false, null));
                continue;
            }
            // No validation message element is written for a field; ABP's form inputs add one
            // beneath each input.
            output.PreContent.AppendHtml("<div class=\"mb-3\">");
            output.PreContent.AppendHtml(generator.GenerateLabel(ViewContext, property, name, null, new { @class = "form-label" }));
            var textArea = attributes.OfType<TextArea>().FirstOrDefault();
            if (metadata.ModelType == typeof(bool))
            {
                output.PreContent.AppendHtml(generator.GenerateCheckBox(ViewContext, property, name, null, new { @class = "form-check-input" }));
                output.PreContent.AppendHtml(generator.GenerateHiddenForCheckbox(ViewContext, property, name));
            }
            else if (textArea != null)
            {
                output.PreContent.AppendHtml(generator.GenerateTextArea(ViewContext, property, name, textArea.Rows, 0, new { @class = "form-control" }));
            }
            else
            {
                // Enums also get a text box in this stub, where ABP's dynamic form renders a
                // select list.
                var inputAttributes = new Dictionary<string, object> { ["class"] = "form-control" };
                if (attributes.OfType<ReadOnlyInput>().Any())
                {
                    inputAttributes["readonly"] = "readonly";
                }
                output.PreContent.AppendHtml(generator.GenerateTextBox(ViewContext, property, name, property.Model, null, inputAttributes));
            }
            output.PreContent.AppendHtml("</div>");
        }
        output.PostContent.AppendHtml(generator.GenerateAntiforgery(ViewContext));
    }
}
