using System;

namespace ELVITO.LIB
{
    /// <summary>
    /// Date text conversions between the plant and the local store.
    /// </summary>
    public class tmdUtil
    {
        /// <summary>
        /// The plant's date text as yyyy-MM-dd; null for an empty or unreadable value.
        /// </summary>
        public string tmdDate(string strDate)
        {
            DateTime dt;
            if (DateTime.TryParse(strDate, out dt))
            {
                return dt.ToString("yyyy-MM-dd");
            }
            return null;
        }
    }
}
