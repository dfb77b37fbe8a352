/*
 * Checks that reading the local XPCIOT table by type returns only the SPC rows, ordered by their
 * index.
 */
using ELVITO.Entities;
using ELVITO.LIB;
using System.Linq;
using Xunit;

namespace Kiosk.Tests
{
    public class EmergencyStopTests
    {
        [Fact]
        public void PanelsAreTheSpcMachinesByIndex()
        {
            Db.Sql(Db.Local, "DELETE FROM XPCIOT");
            // These rows go in out of index order and include one PLC row, so the expected 1 then
            // 3 proves both the type filter and the sort.
            Db.Sql(Db.Local, "INSERT INTO XPCIOT (IOT_Idx, IOT_Type, IOT_Name) VALUES (3, 'SPC', '사출3'), (1, 'SPC', '사출1'), (2, 'PLC', '컨베이어')");

            XPCIOT iot = new XPCIOT() { IOT_Type = "SPC" };
            Assert.Equal(new[] { "1:사출1", "3:사출3" }, XProc.GetProc(eSP.XPCIOT_GET, iot).Select(i => i.IOT_Idx + ":" + i.IOT_Name));
        }
    }
}
