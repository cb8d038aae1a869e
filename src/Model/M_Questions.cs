/*
 * Mirrors a Questions row, with each property named as its column so SqlHelper can fill it;
 * GetInsert writes all but p_id and reads back the new id.
 */
using System;

namespace ZoomLa.Model
{
    public class M_Questions
    {
        public int p_id { get; set; }
        public string p_title { get; set; }
        public string p_Content { get; set; }
        public int p_Class { get; set; }
        public int p_Type { get; set; }
        public int p_Difficulty { get; set; }
        public string p_Answer { get; set; }
        public int p_Knowledge { get; set; }
        public int Paper_Id { get; set; }
        public DateTime p_CreateTime { get; set; }
        public string p_Inputer { get; set; }
        public int p_Views { get; set; }
    }
}
