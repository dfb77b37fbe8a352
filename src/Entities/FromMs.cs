/*
 * Thin wrappers around XProc that build an XPC record, set only the fields a call needs, and pass
 * it with an eSP _GET, _SET or _DEL code. Reads return the list from XProc.GetProc, and writes
 * return the int from XProc.SetProc unchanged. The record types and code families are the same
 * ones FMyTMs fills through its _SET calls.
 */
using System.Collections.Generic;

namespace ELVITO.Entities
{
    public class FromMs
    {
        /// <summary>
        /// 설비 정보 조회 
        /// </summary>
        /// <param name="strWccd">조회할 라인 코드</param>
        public List<XPCEQUIP> GetEquipInfo(string strWccd)
        {
            // Only EQU_WcCd is set, so the line code is the one value given to XPCEQUIP_GET.
            XPCEQUIP EQUIP = new XPCEQUIP();
            EQUIP.EQU_WcCd = strWccd;
            return LIB.XProc.GetProc(eSP.XPCEQUIP_GET, EQUIP);
        }
        public List<XPCEMPLOYEE> GetUserInfo(string strName)
        {
            // Only XEP_Name is set here. GetProdPerson passes the same XPCEMP_GET code with no
            // field set.
            XPCEMPLOYEE EMP = new XPCEMPLOYEE();
            EMP.XEP_Name = strName;
            return LIB.XProc.GetProc(eSP.XPCEMP_GET, EMP);
        }
        /// <summary>
        /// 생산실적 라인정보 조회
        /// </summary>
        public List<XPCLINE> GetLineInfo()
        {
            XPCLINE _line = new XPCLINE();
            _line.LIN_Idx = 0;
            return LIB.XProc.GetProc(eSP.XPCLINE_GET, _line);
        }
        /// <summary>
        /// 비가동 정보 조회
        /// </summary>
        public List<XPCNONWORK> GetNonWorkInfo()
        {
            XPCNONWORK _nw = new XPCNONWORK();
            // XNW_CD is set to an empty string explicitly rather than left unset.
            _nw.XNW_CD = "";
            return LIB.XProc.GetProc(eSP.XPCNONWORK_GET, _nw);
        }
        /// <summary>
        /// 공용코드 조회
        /// </summary>
        /// <param name="strCategory"></param>
        public List<XPCCODE> GetCommonCd(string strCategory)
        {
            XPCCODE _cd = new XPCCODE();
            _cd.COM_Category = strCategory;
            return LIB.XProc.GetProc(eSP.XPCCODE_GET, _cd);
        }
        /// <summary>
        /// 불량내역 조회
        /// </summary>
        /// <param name="itm"></param>
        public List<XPCBAD> GetBadInfo(XPCBAD itm)
        {
            // The caller's object is passed through unchanged, so the caller chooses which fields
            // filter the result.
            return LIB.XProc.GetProc(eSP.XPCBAD_GET, itm);
        }
        /// <summary>
        /// 불량내역 삭제
        /// </summary>
        /// <param name="strData"></param>
        public int DelBad(string strData)
        {
            XPCBAD itm = new XPCBAD();
            // strData is the work order number and lands in XBD_WoNo before XPCBAD_DEL.
            itm.XBD_WoNo = strData;
            return LIB.XProc.SetProc(eSP.XPCBAD_DEL, itm);
        }
        /// <summary>
        /// 불량내역 추가
        /// </summary>
        public int SetBad(string strWoNo, string strDate, string strCd, string strName, int nQty, string strFacCd, string strWcCd, string strPwNo)
        {
            // Every field except XBD_BadNo is set here. SetBadResult fills XBD_BadNo later.
            XPCBAD itm = new XPCBAD();
            itm.XBD_WoNo = strWoNo;
            itm.XBD_Date = strDate;
            itm.XBD_Bc = strCd;
            itm.XBD_Name = strName;
            itm.XBD_Qty = nQty;
            itm.XBD_FacCd = strFacCd;
            itm.XBD_WcCd = strWcCd;
            itm.XBD_PwNo = strPwNo;
            return LIB.XProc.SetProc(eSP.XPCBAD_SET, itm);
        }
        /// <summary>
        /// 불량내역 저장
        /// </summary>
        /// <param name="strWoNo"></param>
        /// <param name="strBc"></param>
        /// <param name="strBadNo"></param>
        public int SetBadResult(string strWoNo, string strBc,string strBadNo,string strPwno)
        {
            // Only the work order, bad code, bad number and pw_no are set for XPCBAD_SET_RESULT.
            XPCBAD itm = new XPCBAD();
            itm.XBD_WoNo = strWoNo;            
            itm.XBD_Bc = strBc;
            itm.XBD_BadNo = strBadNo;
            itm.XBD_PwNo = strPwno;
            return LIB.XProc.SetProc(eSP.XPCBAD_SET_RESULT, itm);
        }
        /// <summary>
        /// 생산자 대상 조회
        /// </summary>
        public List<XPCEMPLOYEE> GetProdPerson()
        {
            XPCEMPLOYEE emp = new XPCEMPLOYEE();
            return LIB.XProc.GetProc(eSP.XPCEMP_GET, emp);
        }
        /// <summary>
        /// 비가동내역 삭제
        /// </summary>
        /// <param name="strData"></param>
        public int DelStop(string strData)
        {
            XPCUNOPER uop = new XPCUNOPER();
            // As in DelBad, strData is treated as the work order number and goes into UOP_WoNo.
            uop.UOP_WoNo = strData;
            return LIB.XProc.SetProc(eSP.XPCUNOPER_DEL, uop);
        }
        /// <summary>
        /// 비가동내역 추가
        /// </summary>
        public int SetStop(XPCUNOPER _unOper)
        {
            return LIB.XProc.SetProc(eSP.XPCUNOPER_SET, _unOper);
        }

        /// <summary>
        /// 설비 변경시
        /// </summary>
        public int SetEquipUpdate(XPCEQUIP _equip)
        {
            return LIB.XProc.SetProc(eSP.XPCEQUIP_SET_UPDATE, _equip);
        }


        /// <summary>
        /// 비가동내역 조회
        /// </summary>
        /// <param name="_unOper"></param>
        public List<XPCUNOPER> GetStop(XPCUNOPER _unOper)
        {
            return LIB.XProc.GetProc(eSP.XPCUNOPER_GET, _unOper);
        }

        /// <summary>
        /// 비가동내역 저장
        /// </summary>
        /// <param name="strSeqCd"></param>
        public int SetStopResult(string strSeqCd, string strStopNo, string strPwno)
        {
            XPCUNOPER uop = new XPCUNOPER();
            // Only the sequence code, stop number and pw_no are set for XPCUNOPER_SET_RESULT.
            uop.UOP_SeqCd = strSeqCd;            
            uop.UOP_StopNo = strStopNo;            
            uop.UOP_PwNo = strPwno;
            return LIB.XProc.SetProc(eSP.XPCUNOPER_SET_RESULT, uop);            
        }
    }
}
