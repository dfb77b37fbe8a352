namespace ELVITO.Entities
{
    /// <summary>
    /// Number of break periods in progress.
    /// </summary>
    public class XMESREST
    {
        public int work_off { get; set; }
    }
}
