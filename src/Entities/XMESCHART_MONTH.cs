/*
 * Row shape for GetMonthData, GetDayData and GetWeekData. sdate and sday are grouping keys, the
 * Cnt fields are sums, and DAYNAME is filled only weekly.
 */
namespace ELVITO.Entities
{
    public class XMESCHART_MONTH
    {
        public string sdate { get; set; }
        public string sday { get; set; }
        public int tCnt { get; set; }
        public int pCnt { get; set; }
        public int oCnt { get; set; }
        public int bCnt { get; set; }
        public string DAYNAME { get; set; }
    }
}
