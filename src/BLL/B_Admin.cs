using System.Web;
using System.Web.Security;

namespace ZoomLa.BLL
{
    public class B_Admin
    {
        /// <summary>
        /// Sends a visitor who is not signed in as the admin to the login page, which returns to this
        /// page after signing in, and ends the request.
        /// </summary>
        public void CheckIsLogin()
        {
            if (!HttpContext.Current.Request.IsAuthenticated)
            {
                FormsAuthentication.RedirectToLoginPage("ReturnUrl=" + HttpUtility.UrlEncode(HttpContext.Current.Request.RawUrl));
                HttpContext.Current.Response.End();
            }
        }
    }
}
