/*
 * Single property matching the PWNO alias that GetPwNo's query selects.
 */
namespace ELVITO.Entities
{
    public class XMESPWNO
    {
        public string PWNO { get; set; }
    }
}
