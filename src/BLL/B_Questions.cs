/*
 * Reads and adds rows of the Questions table. GetSelect finds a question by its p_id key and
 * GetSelectByCon by exact title and content, each returning an empty model with p_id 0 on no
 * match; GetInsert returns the new row's id.
 */
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Questions
    {
        public M_Questions GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Questions>("SELECT * FROM Questions WHERE p_id = @p0", id);
        }

        /// <summary>
        /// The question with this title and content; an empty model when there is none.
        /// </summary>
        public M_Questions GetSelectByCon(string title, string content)
        {
            return SqlHelper.GetModel<M_Questions>("SELECT * FROM Questions WHERE p_title = @p0 AND p_Content = @p1", title, content);
        }

        public int GetInsert(M_Questions model)
        {
            // Parameter @pN takes the Nth value after the SQL, so the column list and the value
            // list must keep the same order.
            return SqlHelper.Insert("INSERT INTO Questions (p_title, p_Content, p_Class, p_Type, p_Difficulty, p_Answer, p_Knowledge, Paper_Id, p_CreateTime, p_Inputer, p_Views)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)", model.p_title, model.p_Content, model.p_Class, model.p_Type,
                model.p_Difficulty, model.p_Answer, model.p_Knowledge, model.Paper_Id, model.p_CreateTime, model.p_Inputer, model.p_Views);
        }
    }
}
