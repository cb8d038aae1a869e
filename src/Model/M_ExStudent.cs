/*
 * Holds only the Stugroup column of an ExStudent row.
 */
namespace ZoomLa.Model
{
    public class M_ExStudent
    {
        public int Stugroup { get; set; }
    }
}
