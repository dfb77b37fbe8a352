/*
 * Loads master data and production records from MySQL through DBMySQL and works with work orders
 * and their product_result rows. The loaders GetFacilityInfo, GetEmployeeInfo, GetLineInfo,
 * GetNWorkInfo, GetCommonCode and GetItemInfo each follow the same steps: query one table, map the
 * rows with DBMySQL.mDT2List into an XMES type, call XProc.SetProc once with a _DEL code, then
 * call it with a _SET code for every row, reusing one XPC object. SetWorkStart, SetWorkComplete
 * and SetWorkCancel write stat_bc values '200', '300' and '100', and StartOrder or CancelOrder add
 * or delete the matching product_result row. Before SetResultBad, SetResultStop and StartOrder
 * insert a row, they ask the database functions $CodeNo3 or $iCode for the next number. Caller
 * strings that end up in SQL go through Esc first.
 */
using MySql.Data.MySqlClient;
using ELVITO.LIB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace ELVITO.Entities
{
    /// <summary>
    /// The query texts are instance fields that no method reassigns, so instances keep no changing
    /// state between calls.
    /// </summary>
    public class FMyTMs
    {
        /// <summary>
        /// 생산라인 쿼리 문자열 정의
        /// </summary>
        string strLineQuery = "SELECT * FROM basic_workcenter where bUsable=1;";
        /// <summary>
        /// 공용 코드 쿼리 문자열 정의
        /// </summary>
        string strComCodeQuery = "SELECT * FROM basic_code WHERE bUsable=1;";
        /// <summary>
        /// 사원 쿼리 문자열 정의
        /// </summary>
        string strEmpQuery = "SELECT *, (SELECT sName FROM basic_dept bb WHERE 1=1 and bb.cCode=aa.Basic_Dept_cCode) AS DeptName FROM basic_employee aa WHERE aa.bUsable=1;";
        /// <summary>
        /// 시스템 계정 쿼리 문자열 정의
        /// </summary>
        string strSystemUserQuery = "SELECT * FROM system_user WHERE bUsable=1;";
        /// <summary>
        /// 설비 정보 쿼리 문자열 정의
        /// </summary>
        string strFacility = "SELECT * FROM facility_management WHERE bUsable=1 AND bEnabled=1;";
        /// <summary>
        /// 품목 정보 쿼리 문자열 정의
        /// </summary>
        string strItem = "SELECT * FROM basic_item WHERE bUsable=1 AND cItemType='PRD10';";

        /// <summary>
        /// 쿼리 문자열 값 이스케이프
        /// </summary>
        private static string Esc(string strValue)
        {
            // A null value stays null, and C# concatenation turns null into nothing, so a null
            // argument ends up as an empty literal such as wo_no=''. Any other value is escaped
            // for use inside the single-quoted literals every caller wraps it in.
            return strValue == null ? null : MySqlHelper.EscapeString(strValue);
        }

        /// <summary>
        /// 설비 조회
        /// </summary>
        public bool GetFacilityInfo()
        {
            try
            {
                // Only rows with both bUsable=1 and bEnabled=1 are read. The method returns true
                // only when a table comes back and every mapping and SetProc call finishes. A null
                // table reaches the final false, and any exception is turned into false.
                DataTable dt = DBMySQL.mGetDT(strFacility);
                // tmdUtil converts the set, out and make date strings before they are stored on
                // the equipment record.
                tmdUtil tmd = new tmdUtil();

                if (dt != null)
                {
                    List<XMESFACILITY> DT = DBMySQL.mDT2List<XMESFACILITY>(dt);
                    XPCEQUIP EQU = new XPCEQUIP();
                    // The delete code is passed once, with the still-empty EQU object, before any
                    // row is set.
                    XProc.SetProc(eSP.XPCEQUIP_DEL, EQU);

                    // One EQU instance is reused, and every field is assigned again on each pass,
                    // so no value from the previous row carries over.
                    foreach (var dr in DT)
                    {
                        EQU.EQU_No = dr.fa_no;
                        EQU.EQU_Name = dr.fa_nm;
                        EQU.EQU_Type = dr.fa_bc;
                        EQU.EQU_Grp1 = dr.fa_grp1_cd;
                        EQU.EQU_Grp2 = dr.fa_grp2_cd;
                        EQU.EQU_SetDT = tmd.tmdDate(dr.set_dt);
                        EQU.EQU_OutDT = tmd.tmdDate(dr.out_dt);
                        EQU.EQU_Maker = dr.maker;
                        EQU.EQU_MakeDT = tmd.tmdDate(dr.make_dt);
                        EQU.EQU_ChkDept = dr.chk_dept;
                        EQU.EQU_ChkEmp = dr.chk_emp;
                        EQU.EQU_FacCd = dr.fac_cd;
                        EQU.EQU_WcCd = dr.wc_cd;

                        XProc.SetProc(eSP.XPCEQUIP_SET, EQU);
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 사원 정보 조회
        /// </summary>
        public bool GetEmployeeInfo()
        {
            try
            {
                // The employee query resolves the department name through a correlated subquery on
                // Basic_Dept_cCode. An employee with no matching department gets a null DeptName.
                DataTable dt = DBMySQL.mGetDT(strEmpQuery);

                if (dt != null)
                {
                    List<XMESEMPLOYEE> DT = DBMySQL.mDT2List<XMESEMPLOYEE>(dt);
                    XPCEMPLOYEE EMP = new XPCEMPLOYEE();
                    // This follows the same delete-then-set pattern as GetFacilityInfo. Only code,
                    // name, department code and department name are copied.
                    XProc.SetProc(eSP.XPCEMP_DEL, EMP);

                    foreach (var dr in DT)
                    {
                        EMP.XEP_Cd = dr.cCode;
                        EMP.XEP_Name = dr.sName;
                        EMP.XEP_DeptCd = dr.Basic_Dept_cCode;
                        EMP.XEP_DeptName = dr.DeptName;

                        XProc.SetProc(eSP.XPCEMP_SET, EMP);
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 생산라인 정보 조회
        /// </summary>
        public bool GetLineInfo()
        {
            try
            {
                DataTable dt = DBMySQL.mGetDT(strLineQuery);
                if (dt != null)
                {
                    List<XMESLINE> DT = DBMySQL.mDT2List<XMESLINE>(dt);
                    XPCLINE LINE = new XPCLINE();
                    XProc.SetProc(eSP.XPCLINE_DEL, LINE);

                    foreach (var dr in DT)
                    {
                        // LIN_Idx is reset to 0 on every row. FromMs.GetLineInfo passes this same
                        // value with XPCLINE_GET.
                        LINE.LIN_Idx = 0;
                        LINE.LIN_Cd = dr.wc_cd;
                        LINE.LIN_Name = dr.wc_nm;
                        LINE.LIN_FacCd = dr.fac_cd;
                        LINE.LIN_PrcCd = dr.prc_cd;

                        XProc.SetProc(eSP.XPCLINE_SET, LINE);
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// 비가동 조회
        /// </summary>
        public bool GetNWorkInfo()
        {
            try
            {
                // Unlike the other loaders, this query text is written inline rather than kept in
                // a field. It reads only rows with bUsable=1.
                DataTable dt = DBMySQL.mGetDT("SELECT * FROM product_non_operation WHERE bUsable=1;");
                if (dt != null)
                {
                    List<XMESNONWORK> DT = DBMySQL.mDT2List<XMESNONWORK>(dt);
                    XPCNONWORK NW = new XPCNONWORK();
                    XProc.SetProc(eSP.XPCNONWORK_DEL, NW);

                    foreach (var dr in DT)
                    {
                        NW.XNW_CD = dr.stop_cd;
                        NW.XNW_NM = dr.stop_nm;
                        NW.XNW_GRPCD = dr.grp1_cd;
                        NW.XNW_CID = dr.cid;

                        XProc.SetProc(eSP.XPCNONWORK_SET, NW);
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// 공용코드 조회
        /// </summary>
        public bool GetCommonCode()
        {
            try
            {
                DataTable dt = DBMySQL.mGetDT(strComCodeQuery);
                if (dt != null)
                {
                    List<XMESCODE> DT = DBMySQL.mDT2List<XMESCODE>(dt);
                    XPCCODE COM = new XPCCODE();
                    XProc.SetProc(eSP.XPCCODE_DEL, COM);

                    foreach (var dr in DT)
                    {
                        // COM_Idx is reset to 0 on every row, the same way LIN_Idx is in
                        // GetLineInfo.
                        COM.COM_Idx = 0;
                        COM.COM_Category = dr.sCategory;
                        COM.COM_CategoryName = dr.sCategoryName;
                        COM.COM_Code = dr.cCode;
                        COM.COM_CodeName = dr.sName;
                        COM.COM_iSeq = dr.iSeq;

                        XProc.SetProc(eSP.XPCCODE_SET, COM);
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// 제품 정보 조회
        /// </summary>
        public bool GetItemInfo()
        {
            try
            {
                // The item query returns only rows with bUsable=1 whose cItemType is 'PRD10'.
                DataTable dt = DBMySQL.mGetDT(strItem);
                if (dt != null)
                {
                    List<XMESITEM> DT = DBMySQL.mDT2List<XMESITEM>(dt);
                    XPCITEM ITM = new XPCITEM();
                    XProc.SetProc(eSP.XPCITEM_DEL, ITM);

                    foreach (var dr in DT)
                    {
                        ITM.ITM_Idx = 0;
                        ITM.ITM_sName = dr.sName;
                        ITM.ITM_cCode = dr.cCode;
                        ITM.ITM_sCode = dr.sCode;
                        ITM.ITM_cItemType = dr.cItemType;
                        ITM.ITM_sItemType = dr.sItemType;
                        ITM.ITM_FacCd = dr.fac_cd;
                        ITM.ITM_WcCd = dr.wc_cd;
                        // ITM_Memo gets an empty string on every row because XMESITEM carries no
                        // memo value. ITM_Enabled copies the bEnabled text unchanged.
                        ITM.ITM_Memo = "";
                        ITM.ITM_Enabled = dr.bEnabled;

                        XProc.SetProc(eSP.XPCITEM_SET, ITM);
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 작업지시 정보 조회
        /// </summary>
        public List<XMESWORKORDER> GetWorkOrder(string strStartDate, string strEndDate, string strLine, string strJuya)
        {
            // The base text ends with an open quote after wo_dt>=. Each branch below leaves its
            // last value unclosed, and the quote at the start of the ORDER BY text closes it. The
            // subqueries add the state name from basic_code category 'cOrderState', the line name,
            // the item sCode, and the pw_no, start_dt and end_dt of the matching product_result
            // row.
            string strQuery = @"SELECT *
                                    ,(SELECT aa.sName FROM  basic_code aa WHERE 1=1 AND a.stat_bc=aa.cCode AND aa.sCategory='cOrderState' ) AS sName  
                                    ,(SELECT bb.wc_nm FROM  basic_workcenter  bb WHERE 1=1 AND a.wc_cd=bb.wc_cd ) AS sWorkCenter 
                                    ,(SELECT cc.sCode FROM  basic_item  cc WHERE 1=1 AND a.itm_id=cc.cCode ) AS sItmName
                                    ,(SELECT dd.pw_no FROM product_result dd WHERE 1=1 AND a.wo_no=dd.wo_no) AS sPwNo 
                                    ,(SELECT ee.start_dt FROM product_result ee WHERE 1=1 AND a.wo_no=ee.wo_no) AS sSDt
                                    ,(SELECT ff.end_dt FROM product_result ff WHERE 1=1 AND a.wo_no=ff.wo_no) AS sEDt                                    
                                    FROM product_order a WHERE 1 = 1 AND wo_dt>= '";

            // "0" in strLine or strJuya means no filter on wc_cd or dn_bc. For example, strLine
            // "L1" with strJuya "0" takes the second branch and yields ... wo_dt<= 'end' AND wc_cd
            // = 'L1' ORDER BY ..., with no dn_bc condition.
            if (strLine == "0" && strJuya != "0")
            {
                strQuery += Esc(strStartDate) + "' AND wo_dt<= '" + Esc(strEndDate) + "' AND dn_bc = '" + Esc(strJuya);
            }
            else if (strJuya == "0" && strLine != "0")
            {
                strQuery += Esc(strStartDate) + "' AND wo_dt<= '" + Esc(strEndDate) + "' AND wc_cd = '" + Esc(strLine);
            }
            else if (strLine != "0" && strJuya != "0")
            {
                strQuery += Esc(strStartDate) + "' AND wo_dt<= '" + Esc(strEndDate) + "' AND wc_cd = '" + Esc(strLine) + "' AND dn_bc = '" + Esc(strJuya);
            }
            else
            {
                strQuery += Esc(strStartDate) + "' AND wo_dt<= '" + Esc(strEndDate);
            }

            // Rows whose sName is '生산중' sort first, rows whose sName is '생산완료' sort last, and
            // every other state name, including null, falls between them.
            strQuery += @"' ORDER BY( CASE sName WHEN '생산중' THEN 1 WHEN '생산완료' THEN 3 ELSE 2 END) ASC";

            // A null table gives null rather than an empty list, so callers must check for it.
            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                return (DBMySQL.mDT2List<XMESWORKORDER>(dt));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The database function $CodeNo3 receives the date and the table name, and its PWNO column
        /// is read back. strQuery is reused to hold column 0 of each row, so the value from the
        /// last row is returned. A null table returns an empty string.
        /// </summary>
        public string GetPwNo(string strDate, string strTable)
        {

            string strQuery = "SELECT $CodeNo3('" + Esc(strDate) + "','" + Esc(strTable) + "') AS PWNO;";

            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strQuery = dr[0].ToString();
                }
                return (strQuery);
            }
            else
            {
                return "";
            }
        }

        public string GetPwNo(string strTable)
        {
            // This overload passes DateTime.Now.ToString(), whose format follows the current
            // culture, in place of a caller-supplied date. Everything else matches the other
            // overload.
            string strQuery = "SELECT $CodeNo3('" + DateTime.Now.ToString() + "','" + Esc(strTable) + "') AS PWNO;";

            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strQuery = dr[0].ToString();
                }
                return (strQuery);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 불량번호 채번
        /// </summary>
        public string GetBadNo()
        {
            // $iCode is called with the table name quality_bad, today's date in yyyy-MM-dd form,
            // an empty string and 1. The BADNO column is read back the same way GetPwNo reads
            // PWNO.
            string strQuery = "SELECT $iCode('quality_bad','" + DateTime.Now.ToString("yyyy-MM-dd") + "','',1) AS BADNO";

            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strQuery = dr[0].ToString();
                }
                return (strQuery);
            }
            else
            {
                return "";
            }
        }

        public string SetResultBad(string strBadbc, int nQty, string strPwno, string strFacCd, string strWcCd, string strRegId, string strWono)
        {
            // The number is taken before the insert so the same value is both stored and returned,
            // whatever mDML reports. cid and mid both get strRegId, cdt and mdt both get NOW(),
            // and nQty is inserted unquoted as a number.
            string strBadno = GetBadNo();

            DBMySQL.mDML(string.Format("INSERT INTO quality_bad (bUsable,bad_no,bad_bc,bad_qty,pw_no,fac_cd,wc_cd, cid, cdt, mid, mdt) VALUES (1,'{0}','{1}',{2},'{3}','{4}','{5}','{6}',NOW(),'{7}',NOW())", Esc(strBadno), Esc(strBadbc), nQty, Esc(strPwno), Esc(strFacCd), Esc(strWcCd), Esc(strRegId), Esc(strRegId)), false, "");
            return strBadno;
        }
        /// <summary>
        /// 시스템 사용자 정보 불러오기
        /// </summary>
        public bool GetSystmeUser()
        {
            try
            {
                DataTable dt = DBMySQL.mGetDT(strSystemUserQuery);

                // A null table is reported in a MessageBox and returns false. An empty table still
                // reaches the true at the end.
                if (dt == null)
                {
                    MessageBox.Show("데이터베이스에 연결할수 없습니다-.\n");
                    return false;
                }

                // Unlike the other loaders, no delete code comes before this set loop, so each
                // call only adds XPCSYS_SET calls.
                List<XMESSYSTEMUSER> DT = DBMySQL.mDT2List<XMESSYSTEMUSER>(dt);
                XPCSYSTEMUSER USR = new XPCSYSTEMUSER();

                foreach (var dr in DT)
                {
                    USR.SYS_Cd = dr.cUsr;
                    USR.SYS_Name = dr.sUsr;
                    USR.SYS_Pwd = dr.sPWD;
                    USR.SYS_CoCd = dr.co_cd;
                    USR.SYS_FacCd = dr.fac_cd;
                    XProc.SetProc(eSP.XPCSYS_SET, USR);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("데이터베이스에 연결할수 없습니다.\n" + err.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 생산실적 저장
        /// </summary>
        /// <param name="_pr"></param>
        public void SetProductResult(Object _pr)
        {
            // The whole object is handed to the stored procedure spProduct_Result_elvito. Nothing
            // is returned or checked here.
            DBMySQL.CallProcedure("spProduct_Result_elvito", _pr);
        }

        /// <summary>
        /// 생산실적 조회
        /// </summary>
        /// <param name="strPwno"></param>
        public List<XMESGETPRODUCTRESULT> GetProductResult(string strPwno)
        {
            // Only rows with this pw_no are read. A null table returns null.
            string strQuery = "SELECT * FROM product_result WHERE pw_no='" + Esc(strPwno) + "';";
            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                return (DBMySQL.mDT2List<XMESGETPRODUCTRESULT>(dt));
            }
            return null;
        }


        /// <summary>
        /// 실적번호 채번
        /// </summary>
        public void StartOrder(string strDate, string strWono)
        {
            // The pw_no is numbered against the product_result table and strDate, then inserted
            // with the work order number. cdt and start_dt both take the server's NOW(), not
            // strDate.
            string strPrdPw = GetPwNo(strDate, "product_result");

            DBMySQL.mDML(string.Format("INSERT INTO product_result (bUsable, pw_no, wo_no, cdt, start_dt ) VALUES(1,'{0}','{1}',now(),now());", Esc(strPrdPw), Esc(strWono)), false, "");
        }

        /// <summary>
        /// 작업취소
        /// </summary>
        public void CancelOrder(string strPwno)
        {
            // This deletes every product_result row with this pw_no. SetWorkCancel calls it only
            // after its status update returns 1.
            DBMySQL.mDML("DELETE FROM product_result WHERE pw_no='" + Esc(strPwno) + "';", false, "");
        }

        /// <summary>
        /// 비가동번호 채번
        /// </summary>
        public string GetStopNo()
        {
            // This works like GetBadNo, but passes the table name product_result_stop and reads
            // the StopNo column.
            string strQuery = "SELECT $iCode('product_result_stop','" + DateTime.Now.ToString("yyyy-MM-dd") + "','',1) AS StopNo";

            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strQuery = dr[0].ToString();
                }
                return strQuery;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 비가동저장
        /// </summary>
        public string SetResultStop(string strStopCd, string strSDate, string strEdate, int nStopMin, string strWono, string strPwno, string strFaccd, string strWccd, string strDate, string strDnbc, string strRegId)
        {
            // The stop number is taken first and returned after the insert. strSDate, strEdate and
            // strDate go in as quoted text, nStopMin as an unquoted number, and cdt as the
            // server's NOW().
            string strStopNo = GetStopNo();

            DBMySQL.mDML(string.Format("INSERT INTO product_result_stop(bUsable,stop_no, stop_cd, start_dt, end_dt, stop_min, wo_no, pw_no, fac_cd, wc_cd, stop_dt, dn_bc,cid, cdt) VALUES (1,'{0}','{1}','{2}','{3}',{4},'{5}','{6}','{7}','{8}','{9}','{10}','{11}',NOW())", Esc(strStopNo), Esc(strStopCd), Esc(strSDate), Esc(strEdate), nStopMin, Esc(strWono), Esc(strPwno), Esc(strFaccd), Esc(strWccd), Esc(strDate), Esc(strDnbc), Esc(strRegId)), false, "");
            return strStopNo;
        }

        /// <summary>
        /// 중복 체크
        /// </summary>
        public string GetAlreadyWork(string strWono)
        {
            // Returns the stat_bc of the last row with this wo_no. It returns an empty string when
            // no row matches or the table is null, so callers can compare the result with the
            // '100', '200' and '300' values written below.
            string strAlready = string.Empty;
            string strQuery = "SELECT stat_bc FROM product_order WHERE wo_no='" + Esc(strWono) + "';";
            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    strAlready = dr[0].ToString();
                }
                return (strAlready);
            }
            else
            {
                return strAlready;
            }
        }

        /// <summary>
        /// 작업시작
        /// </summary>
        public bool SetWorkStart(string strWono)
        {
            // Work starts only when the order has no result row yet; a failed count returns false.
            if (DBMySQL.mGetDT("SELECT COUNT(*) as Exist FROM product_result WHERE wo_no = '" + Esc(strWono) + "';")?.Rows[0]["Exist"].ToString() == "0")
            {
                // The status becomes '200' and a product_result row is opened only when mDML
                // returns 1. The method still returns true when mDML returns anything else.
                if (DBMySQL.mDML("UPDATE product_order SET stat_bc='200' WHERE wo_no='" + Esc(strWono) + "';", false, "") == 1)
                {
                    // GetPwNo numbers against today's date in yyyy-MM-dd form.
                    StartOrder(DateTime.Now.ToString("yyyy-MM-dd"), strWono);
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// This sets status '300' and returns true whatever mDML reports. No product_result row is
        /// touched here.
        /// </summary>
        public bool SetWorkComplete(string strWono, string strPwno = "")
        {
            DBMySQL.mDML("UPDATE product_order SET stat_bc='300' WHERE wo_no='" + Esc(strWono) + "';", false, "");
            return true;
        }

        /// <summary>
        /// The status goes back to '100'. The product_result row for strPwno is deleted only when
        /// the update returns 1, and true is returned either way.
        /// </summary>
        public bool SetWorkCancel(string strWono, string strPwno)
        {
            if (DBMySQL.mDML("UPDATE product_order SET stat_bc='100' WHERE wo_no='" + Esc(strWono) + "';", false, "") == 1)
            {
                CancelOrder(strPwno);
            }            
            return true;
        }

        /// <summary>
        /// 모니터링 화면 정보
        /// </summary>
        public XPCMONITORING GetMonitoringInfo()
        {
            try
            {
                // Only orders with stat_bc '200' on wc_cd '100' are read, newest wo_dt first. svdt
                // carries the database server's current time.
                string strQuery = @"SELECT *,  (SELECT aa.sName FROM  basic_code aa WHERE 1=1 AND a.stat_bc=aa.cCode AND aa.sCategory='cOrderState' ) AS sName 
                                ,(SELECT bb.wc_nm FROM  basic_workcenter  bb WHERE 1=1 AND a.wc_cd=bb.wc_cd ) AS sWorkCenter 
                                ,(SELECT cc.sCode FROM  basic_item  cc WHERE 1=1 AND a.itm_id=cc.cCode ) AS sItmName
                                ,(SELECT dd.pw_no FROM product_result dd WHERE 1=1 AND a.wo_no=dd.wo_no) AS sPwNo
                                ,(SELECT ee.start_dt  FROM product_result ee WHERE 1=1 AND a.wo_no=ee.wo_no) AS sSDt
                                ,NOW() as svdt
                                FROM product_order a WHERE 1 = 1 AND stat_bc = '200' AND wc_cd = '100' ORDER BY wo_dt DESC";
                DataTable dt = DBMySQL.mGetDT(strQuery);
                if (dt == null)
                {
                    return null;
                }

                // Only the first row is used. With no matching order, [0] throws, and the catch
                // turns that into null, the same result as a null table.
                return DBMySQL.mDT2List<XPCMONITORING>(dt)[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 휴게시간 조회
        /// </summary>
        public List<XMESREST> GetProdCount(string strStartTime)
        {
            // Each product_worktime_off row with busable=1 adds 1 when the server's CURTIME() lies
            // in [start_tm, end_tm), so work_off counts the periods in force right now. For a row
            // from 12:00 to 13:00, CURTIME 12:30 adds 1 and 13:00 adds 0.
            string strQuery = string.Format(@"SELECT SUM((CASE WHEN CURTIME() >= start_tm AND CURTIME() < end_tm then 1 ELSE 0 END )) AS work_off
                                FROM product_worktime_off  WHERE  busable =1;", strStartTime, Convert.ToDateTime(strStartTime).ToString("HH:mm"));
            DataTable dt = DBMySQL.mGetDT(strQuery);
            if (dt != null)
            {
                return DBMySQL.mDT2List<XMESREST>(dt);
            }
            return null;
        }

        /// <summary>
        /// 생산 수량 조회
        /// </summary>
        public int SetProductCount(object _pr)
        {
            // The object is passed to sp_ProdCount through CallProcedureCount, and the CNT of the
            // first result row is returned. A null table returns 0.
            DataTable dt = DBMySQL.CallProcedureCount("sp_ProdCount", _pr);
            if (dt != null)
            {
                return DBMySQL.mDT2List<XMESRESTCOUNT>(dt)[0].CNT;
            }
            return 0;
        }

        /// <summary>
        /// 월별 합성 데이터 차트
        /// </summary>
        public List<XMESCHART_MONTH> GetMonthData(string strYear)
        {
            // Grouping is by year-month, so the same month of different years stays apart for the
            // year filter.
            DataTable dt = DBMySQL.mGetDT(@"SELECT * FROM (SELECT DATE_FORMAT(start_dt, '%Y-%m') as sdate,DATE_FORMAT(start_dt, '%m') as sday,SUM(wo_qty) AS tCnt,
                                            SUM(prd_qty) AS pCnt,SUM(ok_qty) AS oCnt,SUM(bad_qty) AS bCnt FROM product_result WHERE  not wrk_dt IS NULL 
                                            GROUP BY sdate,sday)a WHERE a.sdate LIKE CONCAT('%', '" + Esc(strYear) + "','%');");
            // A null table returns null. The inner query skips rows with a null wrk_dt, sday holds
            // the two-digit month, and strYear is matched as a substring anywhere in the yyyy-MM
            // text of sdate.
            if (dt != null)
            {
                return DBMySQL.mDT2List<XMESCHART_MONTH>(dt);
            }
            return null;
        }

        /// <summary>
        /// 일별 합성 데이터
        /// </summary>
        public List<XMESCHART_MONTH> GetDayData(string strYear)
        {
            // This is the same as GetMonthData except that sday is the two-digit day. Each row is
            // therefore one calendar day within the year-months that strYear matches.
            DataTable dt = DBMySQL.mGetDT(@"SELECT * FROM (SELECT DATE_FORMAT(start_dt, '%Y-%m') as sdate,DATE_FORMAT(start_dt, '%d') as sday, SUM(wo_qty) AS tCnt,
                                            SUM(prd_qty) AS pCnt,SUM(ok_qty) AS oCnt,SUM(bad_qty) AS bCnt FROM product_result WHERE  not wrk_dt IS NULL 
                                            GROUP BY sdate,sday)a WHERE a.sdate LIKE CONCAT('%', '" + Esc(strYear) + "','%');");
            if (dt != null)
            {
                return DBMySQL.mDT2List<XMESCHART_MONTH>(dt);
            }
            return null;
        }

        /// <summary>
        /// 지난 일주일간 합성 데이터
        /// </summary>
        public List<XMESCHART_MONTH> GetWeekData()
        {
            // BETWEEN is inclusive at both ends, so up to eight calendar days appear, one row per
            // day that has results. Rows with a null prd_qty are skipped. sday is MM-dd, and
            // DAYNAME is the short weekday name from %a.
            DataTable dt = DBMySQL.mGetDT(@" SELECT DATE(start_dt) sdate,
	   DATE_FORMAT(start_dt, '%m-%d') as sday,
  	SUM(wo_qty) AS tCnt,
		SUM(prd_qty) AS pCnt, 
		                                    SUM(ok_qty) AS oCnt, 
		SUM(bad_qty) AS bCnt,
	   DATE_FORMAT(start_dt,'%a') DAYNAME
		FROM product_result
		                                    WHERE    
	DATE(start_dt) BETWEEN DATE(NOW()) - INTERVAL 1 WEEK AND DATE(NOW()) AND NOT prd_qty IS null
		GROUP BY DATE(start_dt);");
            if (dt != null)
            {
                return DBMySQL.mDT2List<XMESCHART_MONTH>(dt);
            }
            return null;
        }
    }
}
