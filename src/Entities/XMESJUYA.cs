/*
 * Holds cCode, sName and iSeq, the same names XMESCODE maps from basic_code.
 */
namespace ELVITO.Entities
{
    public class XMESJUYA
    {
        public string cCode { get; set; }
        public string sName { get; set; }
        public int iSeq { get; set; }
    }
}
