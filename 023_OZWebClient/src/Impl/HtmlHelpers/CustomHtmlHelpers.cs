/*
 * ScriptTag writes an opening script tag with the given type and id straight to the view's writer
 * when it is constructed, and writes the closing tag on Dispose. A using block therefore wraps
 * whatever the view renders inside it in that script element.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.IO;

namespace OZWebClient.Impl.HtmlHelpers
{
	public static class CustomHtmlHelpers
	{
    public class ScriptTag : IDisposable
    {
      private readonly TextWriter m_writer;
      private readonly TagBuilder m_builder;

      public ScriptTag(HtmlHelper in_helper, string in_type, string in_id)
      {
        m_writer = in_helper.ViewContext.Writer;
        m_builder = new TagBuilder("script");
        m_builder.MergeAttribute("type", in_type);
        m_builder.MergeAttribute("id", in_id);
        m_writer.WriteLine(m_builder.ToString(TagRenderMode.StartTag));
      }

      public void Dispose()
      {
        m_writer.WriteLine(m_builder.ToString(TagRenderMode.EndTag));  
      }
    }
	}
}
