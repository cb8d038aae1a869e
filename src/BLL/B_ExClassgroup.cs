/*
 * Loads one ExClassgroup row by id; with no match the model comes back empty.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_ExClassgroup
    {
        public M_ExClassgroup GetSelect(int id)
        {
            return SqlHelper.GetModel<M_ExClassgroup>("SELECT * FROM ExClassgroup WHERE id = @p0", id);
        }
    }
}
