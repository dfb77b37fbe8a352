/*
 * Row shape with the bad_no, bad_bc, bad_qty and pw_no columns of quality_bad.
 */
namespace ELVITO.Entities
{
    public class XMESBAD
    {
        public string bad_no { get; set; }
        public string bad_bc { get; set; }
        public int bad_qty { get; set; }
        public string pw_no { get; set; }       
    }
}
