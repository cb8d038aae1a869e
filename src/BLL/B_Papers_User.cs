/*
 * Loads the Papers_User row whose Id equals model.Id, or an empty model when none matches.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Papers_User
    {
        public M_Papers_User GetSelectByM_Pu(M_Papers_User model)
        {
            return SqlHelper.GetModel<M_Papers_User>("SELECT * FROM Papers_User WHERE Id = @p0", model.Id);
        }
    }
}
