/*
 * Runs two calls on every load of this page and binds no data: function.AccessRulo, then
 * CheckIsLogin on a new B_Admin.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using ZoomLa.BLL;
    using ZoomLa.Common;
    using ZoomLa.Model;

    /// <summary>
    /// The class implements IRequiresSessionState, so ASP.NET gives requests for this page
    /// read-write session state.
    /// </summary>
    public class manage_Question_QuestionGuide : ZoomLa.Common.CompressViewState, IRequiresSessionState
    {
        protected HtmlForm formGuide;

        /// <summary>
        /// Profile and ApplicationInstance cast the current context objects to the site's typed
        /// classes; the cast throws InvalidCastException if an object is of another type.
        /// </summary>
        protected DefaultProfile Profile
        {
            get
            {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // These calls run on postbacks too, before any other page code.
            function.AccessRulo();
            B_Admin bll = new B_Admin();
            bll.CheckIsLogin();
        }
    }
}
