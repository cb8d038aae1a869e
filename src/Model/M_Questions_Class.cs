/*
 * Holds a Questions_Class row: its C_id key and class name.
 */
namespace ZoomLa.Model
{
    public class M_Questions_Class
    {
        public int C_id { get; set; }
        public string C_ClassName { get; set; }
    }
}
