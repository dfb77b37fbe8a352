namespace ELVITO.Entities
{
    /// <summary>
    /// System account row from the plant table.
    /// </summary>
    public class XMESSYSTEMUSER
    {
        public string cUsr { get; set; }
        public string sUsr { get; set; }
        public string sPWD { get; set; }
        public string co_cd { get; set; }
        public string fac_cd { get; set; }
    }
}
