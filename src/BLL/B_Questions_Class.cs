/*
 * Reads Questions_Class: all rows ordered by C_id as a DataTable, or one row by C_id as a model,
 * empty when absent.
 */
using System.Data;
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Questions_Class
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Questions_Class ORDER BY C_id");
        }

        public M_Questions_Class GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Questions_Class>("SELECT * FROM Questions_Class WHERE C_id = @p0", id);
        }
    }
}
