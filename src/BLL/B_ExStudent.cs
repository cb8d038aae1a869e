/*
 * Loads one ExStudent row by id, or an empty model when none matches.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_ExStudent
    {
        public M_ExStudent GetSelect(int id)
        {
            return SqlHelper.GetModel<M_ExStudent>("SELECT * FROM ExStudent WHERE id = @p0", id);
        }
    }
}
