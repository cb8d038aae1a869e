/*
 * Loads one Questions_Type row by its T_Id key, or an empty model otherwise.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Questions_Type
    {
        public M_Questions_Type GetSelectById(int id)
        {
            return SqlHelper.GetModel<M_Questions_Type>("SELECT * FROM Questions_Type WHERE T_Id = @p0", id);
        }
    }
}
