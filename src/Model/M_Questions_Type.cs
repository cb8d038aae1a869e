/*
 * Holds a Questions_Type row: its T_Id key and type name.
 */
namespace ZoomLa.Model
{
    public class M_Questions_Type
    {
        public int T_Id { get; set; }
        public string T_Name { get; set; }
    }
}
