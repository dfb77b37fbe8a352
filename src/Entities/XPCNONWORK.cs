namespace ELVITO.Entities
{
    /// <summary>
    /// Local downtime reason row.
    /// </summary>
    public class XPCNONWORK
    {
        public string XNW_CD { get; set; }
        public string XNW_NM { get; set; }
        public string XNW_GRPCD { get; set; }
        public string XNW_CID { get; set; }
    }
}
