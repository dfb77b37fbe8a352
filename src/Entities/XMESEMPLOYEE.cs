/*
 * Maps employee query rows, where DeptName comes from the department subquery.
 */
namespace ELVITO.Entities
{
    public class XMESEMPLOYEE
    {
        public string cCode { get; set; }
        public string sName { get; set; }
        public string Basic_Dept_cCode { get; set; }
        public string DeptName { get; set; }
    }
}
