/*
 * Holds a Papers_System row: its Id, name and type number.
 */
namespace ZoomLa.Model
{
    public class M_Papers_System
    {
        public int Id { get; set; }
        public string p_name { get; set; }
        public int p_type { get; set; }
    }
}
