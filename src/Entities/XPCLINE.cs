namespace ELVITO.Entities
{
    /// <summary>
    /// Local line row; an index of 0 lets the local store assign it.
    /// </summary>
    public class XPCLINE
    {
        public int LIN_Idx { get; set; }
        public string LIN_Cd { get; set; }
        public string LIN_Name { get; set; }
        public string LIN_FacCd { get; set; }
        public string LIN_PrcCd { get; set; }
    }
}
