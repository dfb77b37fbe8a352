/*
 * Fills the plant tables with T3-coded rows, some of them usable and some not, and adds leftover
 * T3OLD rows to the local store. It then runs each copy and compares the local tables with the
 * plant's usable rows. Other tests check how equipment dates, repeated account saves and failing
 * database calls come back to the caller.
 */
using ELVITO.Entities;
using ELVITO.LIB;
using System;
using System.Linq;
using Xunit;

namespace Kiosk.Tests
{
    /// <summary>
    /// The copy of the plant's master data into the local store at start, and the accounts the
    /// login reads.
    /// </summary>
    public class MasterDataTests
    {
        FMyTMs _ms = new FMyTMs();
        FromMs _fms = new FromMs();

        [Fact]
        public void CopyLeavesExactlyTheUsablePlantRowsOfEachKind()
        {
            // Each entry holds a table and its key column, so appending LIKE clears only that
            // table's T3 rows.
            foreach (string strTable in new[] { "basic_workcenter WHERE wc_cd", "basic_code WHERE sCategory", "product_non_operation WHERE stop_cd",
                "basic_employee WHERE cCode", "basic_dept WHERE cCode", "facility_management WHERE fa_no", "basic_item WHERE cCode" })
            {
                Db.Sql(Db.Mes, "DELETE FROM " + strTable + " LIKE 'T3%'");
            }
            // Each kind gets one row that should be copied and one that should not: bUsable 0
            // here, bEnabled 0 for equipment and a RAW10 type for items.
            Db.Sql(Db.Mes, "INSERT INTO basic_workcenter (wc_cd, wc_nm, fac_cd, prc_cd, bUsable) VALUES ('T3L1', '합성1', 'F1', 'P1', 1), ('T3L2', '합성2', 'F1', 'P1', 0)");
            Db.Sql(Db.Mes, "INSERT INTO basic_code (sCategory, sCategoryName, cCode, sName, iSeq, bUsable) VALUES ('T3CAT', '분류', 'B', '둘', 2, 1), ('T3CAT', '분류', 'A', '하나', 1, 1), ('T3CAT', '분류', 'C', '셋', 3, 0)");
            Db.Sql(Db.Mes, "INSERT INTO product_non_operation (stop_cd, stop_nm, grp1_cd, cid, bUsable) VALUES ('T3S1', '설비고장', 'G1', 'u', 1), ('T3S2', '자재부족', 'G1', 'u', 0)");
            Db.Sql(Db.Mes, "INSERT INTO basic_dept (cCode, sName) VALUES ('T3D', '생산부')");
            Db.Sql(Db.Mes, "INSERT INTO basic_employee (cCode, sName, Basic_Dept_cCode, bUsable) VALUES ('T3E1', '홍길동', 'T3D', 1), ('T3E2', '김철수', 'T3D', 0)");
            Db.Sql(Db.Mes, "INSERT INTO facility_management (fa_no, fa_nm, wc_cd, bUsable, bEnabled) VALUES ('T3F1', '사출기', 'T3L1', 1, 1), ('T3F2', '사출기2', 'T3L1', 1, 0)");
            Db.Sql(Db.Mes, "INSERT INTO basic_item (cCode, sCode, sName, cItemType, bUsable) VALUES ('T3I1', 'A-100', '제품', 'PRD10', 1), ('T3I2', 'R-100', '원자재', 'RAW10', 1)");

            // Rows of an earlier copy that the plant no longer has.
            XProc.SetProc(eSP.XPCLINE_SET, new XPCLINE() { LIN_Cd = "T3OLD" });
            XProc.SetProc(eSP.XPCCODE_SET, new XPCCODE() { COM_Category = "T3CAT", COM_Code = "OLD" });
            Db.Sql(Db.Local, "INSERT IGNORE INTO XPCNONWORK (XNW_CD) VALUES ('T3OLD')");
            Db.Sql(Db.Local, "INSERT IGNORE INTO XPCEMPLOYEE (XEP_Cd) VALUES ('T3OLD')");
            Db.Sql(Db.Local, "INSERT IGNORE INTO XPCEQUIP (EQU_No, EQU_WcCd) VALUES ('T3OLD', 'T3L1')");
            XProc.SetProc(eSP.XPCITEM_SET, new XPCITEM() { ITM_cCode = "T3OLD" });

            // Each copy reports success with true.
            Assert.True(_ms.GetLineInfo());
            Assert.True(_ms.GetCommonCode());
            Assert.True(_ms.GetNWorkInfo());
            Assert.True(_ms.GetEmployeeInfo());
            Assert.True(_ms.GetFacilityInfo());
            Assert.True(_ms.GetItemInfo());

            // The comparison is against every usable plant row, so it fails if T3L2 or the stale
            // T3OLD line is still there.
            Assert.Equal(Db.Column(Db.Mes, "SELECT wc_cd FROM basic_workcenter WHERE bUsable=1"), Db.Sorted(_fms.GetLineInfo().Select(l => l.LIN_Cd)));
            Assert.Contains(_fms.GetLineInfo(), l => l.LIN_Cd == "T3L1" && l.LIN_Name == "합성1" && l.LIN_FacCd == "F1" && l.LIN_PrcCd == "P1");
            // The rows come back by iSeq, A (1) before B (2); C is unusable and OLD is gone.
            Assert.Equal(new[] { "A:하나", "B:둘" }, _fms.GetCommonCd("T3CAT").Select(c => c.COM_Code + ":" + c.COM_CodeName));
            Assert.Equal(Db.Column(Db.Mes, "SELECT stop_cd FROM product_non_operation WHERE bUsable=1"), Db.Sorted(_fms.GetNonWorkInfo().Select(n => n.XNW_CD)));
            Assert.Equal(Db.Column(Db.Mes, "SELECT cCode FROM basic_employee WHERE bUsable=1"), Db.Sorted(_fms.GetProdPerson().Select(p => p.XEP_Cd)));
            // The department name is taken from basic_dept, through the employee's
            // Basic_Dept_cCode.
            Assert.Equal("생산부", _fms.GetUserInfo("홍길동").Single().XEP_DeptName);
            // T3F2 is left out because bEnabled is 0, and the stale T3OLD equipment on the same
            // line is gone.
            Assert.Equal(new[] { "T3F1" }, _fms.GetEquipInfo("T3L1").Select(q => q.EQU_No));
            // Only items of type PRD10 reach the local store, so R-100 does not.
            Assert.Equal(Db.Column(Db.Mes, "SELECT cCode FROM basic_item WHERE bUsable=1 AND cItemType='PRD10'"), Db.Column(Db.Local, "SELECT ITM_cCode FROM XPCITEM"));
        }

        [Fact]
        public void EquipmentCopyKeepsDatesAsTextAndTheCheckDepartment()
        {
            Db.Sql(Db.Mes, "DELETE FROM facility_management WHERE fa_no LIKE 'T3Q%'");
            // The date columns are set, one of them is NULL, and a check department and check
            // employee are given.
            Db.Sql(Db.Mes, "INSERT INTO facility_management (fa_no, fa_nm, set_dt, out_dt, make_dt, chk_dept, chk_emp, wc_cd) VALUES ('T3Q1', '금형기', '2024-03-05', NULL, '2020-12-31', 'QA1', 'E7', 'T3QL')");

            Assert.True(_ms.GetFacilityInfo());

            XPCEQUIP equ = _fms.GetEquipInfo("T3QL").Single();
            // The dates come back as yyyy-MM-dd text, and the NULL out_dt stays null.
            Assert.Equal("2024-03-05", equ.EQU_SetDT);
            Assert.Null(equ.EQU_OutDT);
            Assert.Equal("2020-12-31", equ.EQU_MakeDT);
            Assert.Equal("QA1", equ.EQU_ChkDept);
            Assert.Equal("E7", equ.EQU_ChkEmp);
            // Text that is not a date gives null from tmdDate.
            Assert.Null(new tmdUtil().tmdDate("미정"));
        }

        [Fact]
        public void AccountCopyKeepsOneRowPerCodeForTheLogin()
        {
            XPCSYSTEMUSER usr = new XPCSYSTEMUSER() { SYS_Cd = "T3U1", SYS_Name = "작업자", SYS_Pwd = "old" };
            // The second save under the same code replaces the row, so the read below finds one
            // row holding "new".
            XProc.SetProc(eSP.XPCSYS_SET, usr);
            usr.SYS_Pwd = "new";
            XProc.SetProc(eSP.XPCSYS_SET, usr);

            Assert.Equal("new", XProc.GetProc(eSP.XPCSYS_GET, new XPCSYSTEMUSER() { SYS_Cd = "T3U1" }).Single().SYS_Pwd);
            // A code that was never saved gives an empty result, not null.
            Assert.Empty(XProc.GetProc(eSP.XPCSYS_GET, new XPCSYSTEMUSER() { SYS_Cd = "T3U2" }));
        }

        [Fact]
        public void FailuresReachTheCallerAsTheCallersExpect()
        {
            // A failing query gives null, not an exception.
            Assert.Null(DBMySQL.mGetDT("SELECT * FROM no_such_table"));
            // Running a SELECT through mDML gives -1.
            Assert.Equal(-1, DBMySQL.mDML("SELECT 1", false, ""));
            // With the second argument false, a failing statement gives 0; with true it throws,
            // and the message starts with the third argument.
            Assert.Equal(0, DBMySQL.mDML("UPDATE no_such_table SET a=1", false, ""));
            Assert.StartsWith("[T3] ", Assert.ThrowsAny<Exception>(() => DBMySQL.mDML("UPDATE no_such_table SET a=1", true, "[T3] ")).Message);
            // A missing procedure throws from CallProcedure but gives null from
            // CallProcedureCount.
            Assert.ThrowsAny<Exception>(() => DBMySQL.CallProcedure("no_such_procedure", new XMESREST()));
            Assert.Null(DBMySQL.CallProcedureCount("no_such_procedure", new XMESREST()));
            // Saving an account with no fields set throws.
            Assert.ThrowsAny<Exception>(() => XProc.SetProc(eSP.XPCSYS_SET, new XPCSYSTEMUSER()));
        }
    }
}
