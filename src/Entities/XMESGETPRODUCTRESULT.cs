/*
 * Maps product_result rows that GetProductResult reads for one pw_no, with quantities as integers.
 */
namespace ELVITO.Entities
{
    public class XMESGETPRODUCTRESULT
    {
        public string pw_no { get; set; }
        public int wo_qty { get; set; }
        public int prd_qty { get; set; }
        public int ok_qty { get; set; }
        public int bad_qty { get; set; }       
        public string wo_no { get; set; }       
    }
}
