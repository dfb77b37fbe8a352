namespace ELVITO.Entities
{
    /// <summary>
    /// Work order row with its status name, line name, item code and result number and times.
    /// </summary>
    public class XMESWORKORDER
    {
        public string wo_no { get; set; }
        public System.DateTime wo_dt { get; set; }
        public string fac_cd { get; set; }
        public string wc_cd { get; set; }
        public string sWorkCenter { get; set; }
        public string itm_id { get; set; }
        public string sItmName { get; set; }
        public int wo_qty { get; set; }
        public string dn_bc { get; set; }
        public string stat_bc { get; set; }
        public string sName { get; set; }
        public string sPwNo { get; set; }
        public System.DateTime? sSDt { get; set; }
        public System.DateTime? sEDt { get; set; }
    }
}
