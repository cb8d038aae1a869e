/*
 * Holds an Exam_Sys_Papers row's id, name and begin time.
 */
using System;

namespace ZoomLa.Model
{
    public class M_Exam_Sys_Papers
    {
        public int id { get; set; }
        public string p_name { get; set; }
        public DateTime p_BeginTime { get; set; }
    }
}
