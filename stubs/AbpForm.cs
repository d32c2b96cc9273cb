// Stand-in for ABP's Bootstrap form tag helpers (Volo.Abp.AspNetCore.Mvc.UI.Bootstrap): the field attributes,
// and an abp-dynamic-form that renders a view model's fields as a plain HTML form posting to its own page.
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public class TextArea : Attribute
{
    public int Rows { get; set; }
}

/// <summary>
/// The options of a drop-down, read from the page model's property of that name.
/// </summary>
public class SelectItems(string itemsListPropertyName) : Attribute
{
    public string ItemsListPropertyName => itemsListPropertyName;
}

/// <summary>
/// Shows the field read only.
/// </summary>
public class DisabledTagHelper : Attribute;

[HtmlTargetElement("abp-dynamic-form")]
public class AbpDynamicFormTagHelper(IHtmlGenerator generator) : TagHelper
{
    [HtmlAttributeName("abp-model")]
    public ModelExpression Model { get; set; }

    [ViewContext]
    [HtmlAttributeNotBound]
    public ViewContext ViewContext { get; set; }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        var request = ViewContext.HttpContext.Request;
        output.TagName = "form";
        output.Attributes.SetAttribute("method", "post");
        output.Attributes.SetAttribute("action", request.Path + request.QueryString);
        output.Content.AppendHtml(generator.GenerateAntiforgery(ViewContext));
        foreach (var property in Model.ModelExplorer.Properties)
        {
            var attributes = ((DefaultModelMetadata)property.Metadata).Attributes.PropertyAttributes;
            var type = Nullable.GetUnderlyingType(property.ModelType) ?? property.ModelType;
            var value = property.Model is IFormattable formattable
                ? formattable.ToString(type == typeof(DateTime) ? "s" : null, CultureInfo.InvariantCulture)
                : property.Model?.ToString();
            var items = attributes.OfType<SelectItems>().FirstOrDefault();
            var textArea = attributes.OfType<TextArea>().FirstOrDefault();
            var required = attributes.OfType<RequiredAttribute>().Any();
            // Unlike ABP's abp-dynamic-form, which wraps each field in Bootstrap markup with
            // form-control classes and validation messages, this stub puts the bare field inside a
            // label.
            var field = new TagBuilder(items != null ? "select" : textArea != null ? "textarea" : "input");
            field.Attributes["name"] = Model.Name + "." + property.Metadata.PropertyName;
            if (property.Metadata.TemplateHint == "HiddenInput")
            {
                field.TagRenderMode = TagRenderMode.StartTag;
                field.Attributes["type"] = "hidden";
                field.Attributes["value"] = value;
                output.Content.AppendHtml(field);
                continue;
            }
            if (required)
            {
                field.Attributes["required"] = "required";
            }
            if (attributes.OfType<DisabledTagHelper>().Any())
            {
                field.Attributes["disabled"] = "disabled";
            }
            if (items != null)
            {
                var pageModel = ViewContext.ViewData.Model;
                foreach (var item in (IEnumerable<SelectListItem>)pageModel.GetType().GetProperty(items.ItemsListPropertyName).GetValue(pageModel))
                {
                    var option = new TagBuilder("option");
                    option.Attributes["value"] = item.Value;
                    if (item.Value == (value ?? ""))
                    {
                        option.Attributes["selected"] = "selected";
                    }
                    option.InnerHtml.Append(item.Text);
                    field.InnerHtml.AppendHtml(option);
                }
            }
            else if (textArea != null)
            {
                field.Attributes["rows"] = textArea.Rows.ToString();
                field.InnerHtml.Append(value ?? "");
            }
            else
            {
                field.TagRenderMode = TagRenderMode.StartTag;
                field.Attributes["type"] = type == typeof(bool) ? "checkbox" : type == typeof(DateTime) ? "datetime-local" : type.IsPrimitive ? "number" : "text";
                field.Attributes["step"] = "any";
                // ASP.NET Core's checkbox input adds a hidden false field. Here an unchecked box
                // sends no value at all, so the bool binds to its default.
                field.Attributes["value"] = type == typeof(bool) ? "true" : value;
                if (value == "True")
                {
                    field.Attributes["checked"] = "checked";
                }
            }
            var label = new TagBuilder("label");
            label.InnerHtml.Append(property.Metadata.GetDisplayName() + (required ? " *" : "")).AppendHtml(field);
            output.Content.AppendHtml(label);
        }
        output.Content.AppendHtml(await output.GetChildContentAsync());
    }
}
