using System;
using System.Web;

namespace ASP
{
    /// <summary>
    /// The site's application class, named in Global.asax. Mono leaves the charset out of a page's
    /// Content-Type unless it is set, so each response names UTF-8 for the browser.
    /// </summary>
    public class global_asax : HttpApplication
    {
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            Response.Charset = "utf-8";
        }
    }
}
