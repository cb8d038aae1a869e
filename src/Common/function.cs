using System;
using System.Configuration;
using System.Web;

namespace ZoomLa.Common
{
    /// <summary>
    /// Helpers that the admin pages call on every request.
    /// </summary>
    public static class function
    {
        /// <summary>
        /// The access rule: a request from a client address that is not in the AccessRule list
        /// (appSettings, comma-separated) gets 403 and ends. An empty list lets all in.
        /// </summary>
        public static void AccessRulo()
        {
            string rule = ConfigurationManager.AppSettings["AccessRule"] ?? "";
            HttpContext context = HttpContext.Current;
            if (rule.Trim() == "")
            {
                return;
            }
            foreach (string address in rule.Split(','))
            {
                if (address.Trim() == context.Request.UserHostAddress)
                {
                    return;
                }
            }
            context.Response.StatusCode = 403;
            context.Response.Write("403 Forbidden");
            context.Response.End();
        }

        /// <summary>
        /// Writes a message with a link to url into the response; the page goes on.
        /// </summary>
        public static void WriteMessage(string msg, string url, string title)
        {
            HttpContext.Current.Response.Write("<div class=\"message\"><h3>" + HttpUtility.HtmlEncode(title) + "</h3><p>" + HttpUtility.HtmlEncode(msg) + "</p><a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">返回</a></div>");
        }

        /// <summary>
        /// Writes an error message into the response; the page goes on.
        /// </summary>
        public static void WriteErrMsg(string msg)
        {
            HttpContext.Current.Response.Write("<div class=\"error\">" + HttpUtility.HtmlEncode(msg) + "</div>");
        }
    }
}
