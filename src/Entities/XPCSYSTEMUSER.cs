namespace ELVITO.Entities
{
    /// <summary>
    /// Local system account row, one per account code.
    /// </summary>
    public class XPCSYSTEMUSER
    {
        public string SYS_Cd { get; set; }
        public string SYS_Name { get; set; }
        public string SYS_Pwd { get; set; }
        public string SYS_CoCd { get; set; }
        public string SYS_FacCd { get; set; }
    }
}
