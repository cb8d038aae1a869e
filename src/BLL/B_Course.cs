/*
 * Loads one Course row by id into an M_Course, or an empty one.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Course
    {
        public M_Course GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Course>("SELECT * FROM Course WHERE id = @p0", id);
        }
    }
}
