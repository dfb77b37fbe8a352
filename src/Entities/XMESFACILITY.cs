/*
 * Maps facility_management rows for GetFacilityInfo. The three date fields stay strings until
 * tmdUtil.tmdDate converts them for XPCEQUIP. buy_amp and rmks are read but never copied there.
 */
namespace ELVITO.Entities
{
    public class XMESFACILITY
    {
        public string fa_no { get; set; }
        public string fa_nm { get; set; }
        public string fa_bc { get; set; }
        public string fa_grp1_cd { get; set; }
        public string fa_grp2_cd { get; set; }
        public string set_dt { get; set; }
        public string out_dt { get; set; }
        public string maker { get; set; }
        public string make_dt { get; set; }
        public string chk_dept { get; set; }
        public string chk_emp { get; set; }
        public int buy_amp { get; set; }
        public string fac_cd { get; set; }
        public string wc_cd { get; set; }        
        public string rmks { get; set; }
    }
}
