namespace ELVITO.Entities
{
    /// <summary>
    /// Line row; use_yn is read but not copied locally.
    /// </summary>
    public class XMESLINE
    {
        /// <summary>
        /// 라인 코드
        /// </summary>
        public string wc_cd { get; set; }
        /// <summary>
        /// 라인명(합성~)
        /// </summary>
        public string wc_nm { get; set; }
        /// <summary>
        /// 공장코드
        /// </summary>
        public string fac_cd { get; set; }
        /// <summary>
        /// 공정코드
        /// </summary>
        public string prc_cd { get; set; }
        /// <summary>
        /// 사용확인 Y/N
        /// </summary>
        public string use_yn { get; set; }
    }
}
