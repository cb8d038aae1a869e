using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_Papers_System
    {
        /// <summary>
        /// The paper with model.Id when it is above 0, else the one with both model.p_name and
        /// model.p_type; an empty model when none matches.
        /// </summary>
        public M_Papers_System GetSelectByM_Ps(M_Papers_System model)
        {
            if (model.Id > 0)
            {
                return SqlHelper.GetModel<M_Papers_System>("SELECT * FROM Papers_System WHERE Id = @p0", model.Id);
            }
            return SqlHelper.GetModel<M_Papers_System>("SELECT * FROM Papers_System WHERE p_name = @p0 AND p_type = @p1", model.p_name, model.p_type);
        }

        public int GetInsert(M_Papers_System model)
        {
            return SqlHelper.Insert("INSERT INTO Papers_System (p_name, p_type) VALUES (@p0, @p1)", model.p_name, model.p_type);
        }

        public bool GetUpdate(M_Papers_System model)
        {
            return SqlHelper.ExecuteNonQuery("UPDATE Papers_System SET p_name = @p0, p_type = @p1 WHERE Id = @p2", model.p_name, model.p_type, model.Id) > 0;
        }
    }
}
