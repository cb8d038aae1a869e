/*
 * Loads one Exam_Sys_Papers row by id, or an empty model when none matches.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Exam_Sys_Papers
    {
        public M_Exam_Sys_Papers GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Exam_Sys_Papers>("SELECT * FROM Exam_Sys_Papers WHERE id = @p0", id);
        }
    }
}
