/*
 * Bad quantity by code with pw_no and the factory and line codes.
 */
namespace ELVITO.Entities
{
    public class XMESQTYBAD
    {
        public string bad_bc { get; set; }
        public int bad_qty { get; set; }
        public string pw_no { get; set; }
        public string fac_cd { get; set; }
        public string wc_cd { get; set; }
    }
}
