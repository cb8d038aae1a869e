/*
 * Reads and deletes Questions_User rows, keyed or ordered by p_id; a lookup with no match yields
 * an empty model, and a delete that hits nothing yields false.
 */
using System.Collections.Generic;
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Questions_User
    {
        public List<M_Questions_User> SelectQuestionUsers()
        {
            return SqlHelper.GetList<M_Questions_User>("SELECT * FROM Questions_User ORDER BY p_id");
        }

        /// <summary>
        /// The questions of one user paper.
        /// </summary>
        public List<M_Questions_User> GetSelectByPId(int paperId)
        {
            // M_Questions_User has no Paper_Id property, so the returned models do not carry the
            // paper they were filtered by.
            return SqlHelper.GetList<M_Questions_User>("SELECT * FROM Questions_User WHERE Paper_Id = @p0 ORDER BY p_id", paperId);
        }

        public M_Questions_User GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Questions_User>("SELECT * FROM Questions_User WHERE p_id = @p0", id);
        }

        public bool DeleteByGroupID(int id)
        {
            return SqlHelper.ExecuteNonQuery("DELETE FROM Questions_User WHERE p_id = @p0", id) > 0;
        }
    }
}
