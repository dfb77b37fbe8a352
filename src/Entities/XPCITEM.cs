/*
 * One local item row: ITM_Idx is the only number, and the other fields are text.
 */
namespace ELVITO.Entities
{
    /// <summary>
    /// Local item row.
    /// </summary>
    public class XPCITEM
    {
        public int ITM_Idx { get; set; }
        public string ITM_sName { get; set; }
        public string ITM_cCode { get; set; }
        public string ITM_sCode { get; set; }
        public string ITM_cItemType { get; set; }
        public string ITM_sItemType { get; set; }
        public string ITM_FacCd { get; set; }
        public string ITM_WcCd { get; set; }
        public string ITM_Memo { get; set; }
        /// <summary>
        /// Kept as text, not bool, so callers compare its string value.
        /// </summary>
        public string ITM_Enabled { get; set; }
    }
}
