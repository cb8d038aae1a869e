/*
 * Holds a Course row's id and name, filled by matching column names.
 */
namespace ZoomLa.Model
{
    public class M_Course
    {
        public int id { get; set; }
        public string CourseName { get; set; }
    }
}
