namespace ELVITO.Entities
{
    /// <summary>
    /// Local downtime entry of a work order; times are kept as yyyy-MM-dd HH:mm text.
    /// </summary>
    public class XPCUNOPER
    {
        public string UOP_SeqCd { get; set; }
        public string UOP_StopCd { get; set; }
        public string UOP_StopCdName { get; set; }
        public string UOP_StartDt { get; set; }
        public string UOP_EndDt { get; set; }
        public int UOP_StopMin { get; set; }
        public string UOP_WcCd { get; set; }
        public string UOP_FacCd { get; set; }
        public string UOP_DnBc { get; set; }
        public string UOP_WoNo { get; set; }
        public string UOP_StopDt { get; set; }
        public string UOP_RegID { get; set; }
        public string UOP_StopNo { get; set; }
        public string UOP_PwNo { get; set; }
    }
}
