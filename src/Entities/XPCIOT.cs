/*
 * A monitored machine's index, type and name; the equipment tile shows IOT_Name.
 */
namespace ELVITO.Entities
{
    /// <summary>
    /// Monitored machine.
    /// </summary>
    public class XPCIOT
    {
        public int IOT_Idx { get; set; }
        public string IOT_Type { get; set; }
        public string IOT_Name { get; set; }
    }
}
