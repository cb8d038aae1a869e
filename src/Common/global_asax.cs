using System.Web;

namespace ASP
{
    /// <summary>
    /// The site's application class, named in Global.asax.
    /// </summary>
    public class global_asax : HttpApplication
    {
    }
}
