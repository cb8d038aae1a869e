using System.Web.UI;

namespace ZoomLa.Common
{
    /// <summary>
    /// The base page of the admin list pages.
    /// </summary>
    public class CustomerPageAction : Page
    {
    }
}
