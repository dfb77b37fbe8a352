/*
 * Result fields with p_ prefixes plus rl_wc_cd. p_ok_qty and p_bad_qty are strings while
 * p_worker_cnt is an int. SetProductResult accepts any object, this one included.
 */
namespace ELVITO.Entities
{
    public class XMESPRODUCTRESULT
    {
        public string p_pw_no { get; set; }
        public string p_pw_grp_no { get; set; }
        public string p_wrk_dt { get; set; }
        public string p_wo_no { get; set; }
        public string p_itm_id { get; set; }
        public string p_ok_qty { get; set; }
        public string p_bad_qty { get; set; }
        public string p_worker_id { get; set; }
        public int p_worker_cnt { get; set; }
        public string rl_wc_cd { get; set; }
        public string p_reg_id { get; set; }
    }
}
