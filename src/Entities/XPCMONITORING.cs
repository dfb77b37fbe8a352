namespace ELVITO.Entities
{
    /// <summary>
    /// The in-production order being monitored, with its run start.
    /// </summary>
    public class XPCMONITORING
    {
        public string wo_no { get; set; }
        public int wo_qty { get; set; }
        public System.DateTime sSDt { get; set; }
    }
}
