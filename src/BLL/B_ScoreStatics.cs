/*
 * Lists every ScoreStatics row ordered by id as a DataTable, and deletes one row by id, true when
 * a row went.
 */
using System.Data;
using ZoomLa.Common;

namespace ZoomLa.BLL
{
    public class B_ScoreStatics
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ScoreStatics ORDER BY id");
        }

        public bool DeleteByGroupID(int id)
        {
            return SqlHelper.ExecuteNonQuery("DELETE FROM ScoreStatics WHERE id = @p0", id) > 0;
        }
    }
}
