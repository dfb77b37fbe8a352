namespace ELVITO.Entities
{
    /// <summary>
    /// Parameter and result of the target count procedure.
    /// </summary>
    public class XMESRESTCOUNT
    {
        public string startDate { get; set; }
        public int CNT { get; set; }
    }
}
