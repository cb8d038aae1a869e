/*
 * Holds only the Regulationame column of an ExClassgroup row.
 */
namespace ZoomLa.Model
{
    public class M_ExClassgroup
    {
        public string Regulationame { get; set; }
    }
}
