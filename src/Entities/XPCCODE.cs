namespace ELVITO.Entities
{
    /// <summary>
    /// Local common code row; COM_iSeq is its display order.
    /// </summary>
    public class XPCCODE
    {
        public int COM_Idx { get; set; }
        public string COM_Category { get; set; }
        public string COM_CategoryName { get; set; }
        public string COM_Code { get; set; }
        public string COM_CodeName { get; set; }
        public int COM_iSeq { get; set; }
    }
}
