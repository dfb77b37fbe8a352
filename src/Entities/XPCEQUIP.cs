/*
 * A plain record of one local equipment row. Every field is text, dates included, so any parsing
 * is left to the code that reads it.
 */
namespace ELVITO.Entities
{
    /// <summary>
    /// Local equipment row; dates are kept as yyyy-MM-dd text.
    /// </summary>
    public class XPCEQUIP
    {
        public string EQU_No { get; set; }
        public string EQU_Name { get; set; }
        public string EQU_Type { get; set; }
        public string EQU_Grp1 { get; set; }
        public string EQU_Grp2 { get; set; }
        public string EQU_SetDT { get; set; }
        public string EQU_OutDT { get; set; }
        public string EQU_Maker { get; set; }
        public string EQU_MakeDT { get; set; }
        public string EQU_ChkDept { get; set; }
        public string EQU_ChkEmp { get; set; }
        public string EQU_FacCd { get; set; }
        public string EQU_WcCd { get; set; }
    }
}
