/*
 * Loads one Questions_Knowledge row by its K_id key, or an empty model when absent.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Questions_Knowledge
    {
        public M_Questions_Knowledge GetSelectById(int id)
        {
            return SqlHelper.GetModel<M_Questions_Knowledge>("SELECT * FROM Questions_Knowledge WHERE K_id = @p0", id);
        }
    }
}
