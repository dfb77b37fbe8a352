namespace ELVITO.Entities
{
    /// <summary>
    /// Local defect entry of a work order, with the defect and result numbers once uploaded.
    /// </summary>
    public class XPCBAD
    {
        public string XBD_WoNo { get; set; }
        public string XBD_Date { get; set; }
        public string XBD_Bc { get; set; }
        public string XBD_Name { get; set; }
        public int XBD_Qty { get; set; }
        public string XBD_FacCd { get; set; }
        public string XBD_WcCd { get; set; }
        public string XBD_PwNo { get; set; }
        public string XBD_BadNo { get; set; }
    }
}
