namespace ELVITO.Entities
{
    /// <summary>
    /// Count recorded by the line's counter; an index of -1 reads any index.
    /// </summary>
    public class XPCDATA
    {
        public int DAT_Idx { get; set; }
        public System.DateTime DAT_StartDT { get; set; }
        public int DAT_LED4 { get; set; }
    }
}
