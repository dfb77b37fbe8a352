/*
 * Maps product_non_operation rows that GetNWorkInfo copies into XPCNONWORK records.
 */
namespace ELVITO.Entities
{
    public class XMESNONWORK
    {
        public string stop_cd { get; set; }
        public string stop_nm { get; set; }
        public string grp1_cd { get; set; }
        public string cid { get; set; }
    }
}
