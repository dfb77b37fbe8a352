namespace ELVITO.Entities
{
    /// <summary>
    /// Local employee row with its department name.
    /// </summary>
    public class XPCEMPLOYEE
    {
        public string XEP_Cd { get; set; }
        public string XEP_Name { get; set; }
        public string XEP_DeptCd { get; set; }
        public string XEP_DeptName { get; set; }
    }
}
