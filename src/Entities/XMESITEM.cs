/*
 * Maps basic_item rows for GetItemInfo. bEnabled is kept as text and copied into ITM_Enabled
 * unchanged, while bUsable is read but not copied.
 */
namespace ELVITO.Entities
{
    public class XMESITEM
    {
        public string bEnabled { get; set; }
        public string cCode { get; set; }        
        public string sCode { get; set; }    
        public string sName { get; set; }        
        public string cItemType { get; set; }        
        public string sItemType { get; set; }        
        public string fac_cd { get; set; }        
        public string wc_cd { get; set; }        
        public string bUsable { get; set; }        
    }
}
