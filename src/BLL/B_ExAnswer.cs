/*
 * Reads all ExAnswer rows ordered by id as a DataTable, and deletes the row whose id matches,
 * reporting whether any row went.
 */
using System.Data;
using ZoomLa.Common;

namespace ZoomLa.BLL
{
    public class B_ExAnswer
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ExAnswer ORDER BY id");
        }

        public bool DeleteByGroupID(int id)
        {
            return SqlHelper.ExecuteNonQuery("DELETE FROM ExAnswer WHERE id = @p0", id) > 0;
        }
    }
}
