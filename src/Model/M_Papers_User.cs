/*
 * Holds a Papers_User row's Id and name, filled by column name.
 */
namespace ZoomLa.Model
{
    public class M_Papers_User
    {
        public int Id { get; set; }
        public string P_name { get; set; }
    }
}
