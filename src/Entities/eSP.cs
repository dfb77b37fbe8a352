/*
 * Names the local store procedures. XProc passes a member's ToString() as the procedure name, so
 * renaming a member changes which procedure is called.
 */
namespace ELVITO.Entities
{
    /// <summary>
    /// Local store procedures; each member is the name of its procedure.
    /// </summary>
    public enum eSP
    {
        XPCEQUIP_DEL,
        XPCEQUIP_SET,
        XPCEQUIP_GET,
        XPCEQUIP_SET_UPDATE,
        XPCEMP_DEL,
        XPCEMP_SET,
        XPCEMP_GET,
        XPCLINE_DEL,
        XPCLINE_SET,
        XPCLINE_GET,
        XPCNONWORK_DEL,
        XPCNONWORK_SET,
        XPCNONWORK_GET,
        XPCCODE_DEL,
        XPCCODE_SET,
        XPCCODE_GET,
        XPCITEM_DEL,
        XPCITEM_SET,
        XPCSYS_SET,
        /// <summary>
        /// wLogin calls this with the account code, then compares SYS_Pwd with the typed password.
        /// </summary>
        XPCSYS_GET,
        XPCBAD_DEL,
        XPCBAD_SET,
        XPCBAD_GET,
        XPCBAD_SET_RESULT,
        XPCUNOPER_DEL,
        XPCUNOPER_SET,
        XPCUNOPER_GET,
        XPCUNOPER_SET_RESULT,
        XPCDATA_GET,
        XPCIOT_GET
    }
}
