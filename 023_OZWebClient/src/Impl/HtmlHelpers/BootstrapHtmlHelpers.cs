/*
 * Extension methods for Razor views that render Bootstrap-styled markup. MenuLink renders a
 * navigation list item that is marked active when it points at the current route.
 * BootstrapLabelFor renders a label tag with the control-label class, and its text falls back
 * through several sources. Both BootstrapLabelFor overloads turn a model lambda into metadata and
 * a field name, then pass them to BootstrapLabelHelper.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace OZWebClient.Impl.HtmlHelpers
{
    public static class BootstrapHtmlHelpers
    {
        public static MvcHtmlString MenuLink(this HtmlHelper htmlHelper, string linkText, string actionName, string controllerName)
        {
            TagBuilder liTag = new TagBuilder("li");
            // GetRequiredString throws if the route has no action or controller value. The
            // comparison below is case-sensitive, so "home" does not match "Home".
            string action = htmlHelper.ViewContext.RouteData.GetRequiredString("action");
            string controller = htmlHelper.ViewContext.RouteData.GetRequiredString("controller");
            if (actionName == action && controllerName == controller)
            {
                liTag.AddCssClass("active");
            }
            liTag.InnerHtml = htmlHelper.ActionLink(linkText, actionName, controllerName).ToHtmlString();
            return new MvcHtmlString(liTag.ToString());
        }

		#region Label Functions

		  public static MvcHtmlString BootstrapLabelFor<TModel, TValue>(this HtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression)
        {
            return BootstrapLabelFor(html, expression, null);
        }

        public static MvcHtmlString BootstrapLabelFor<TModel, TValue>(this HtmlHelper<TModel> html, Expression<Func<TModel, TValue>> expression, string labelText)
        {
            return BootstrapLabelHelper(html,
                                   ModelMetadata.FromLambdaExpression(expression, html.ViewData),
                                   ExpressionHelper.GetExpressionText(expression),
                                   labelText);
        }

        internal static MvcHtmlString BootstrapLabelHelper(HtmlHelper html, ModelMetadata metadata, string htmlFieldName, string labelText = null)
        {
            // The text is chosen in this order: explicit text, display name, property name, then
            // the last dotted segment of the field name, so "Address.City" becomes "City".
            string resolvedLabelText = labelText ?? metadata.DisplayName ?? metadata.PropertyName ?? htmlFieldName.Split('.').Last();
            if (String.IsNullOrEmpty(resolvedLabelText))
            {
                return MvcHtmlString.Empty;
            }

            TagBuilder tag = new TagBuilder("label");
            // The for target is the full field name, including any template prefix, sanitized into
            // a valid id.
            tag.Attributes.Add("for", TagBuilder.CreateSanitizedId(html.ViewContext.ViewData.TemplateInfo.GetFullHtmlFieldName(htmlFieldName)));
            tag.Attributes.Add("class", "control-label");
            tag.SetInnerText(resolvedLabelText);
            return new MvcHtmlString(tag.ToString(TagRenderMode.Normal));
        }
		#endregion
    }
}
