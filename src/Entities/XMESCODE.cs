/*
 * Maps basic_code rows for GetCommonCode, which copies each field into XPCCODE.
 */
namespace ELVITO.Entities
{
    public class XMESCODE
    {
        public string sCategory { get; set; }
        public string sCategoryName { get; set; }
        public string cCode { get; set; }     
        public string sName { get; set; }
        public int iSeq { get; set; }
    }
}
