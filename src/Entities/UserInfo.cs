/*
 * Static storage for one Idx, ID, PWD and Auth shared by all code in the process. The values start
 * at 0 or empty and change only through these unchecked setters.
 */
namespace ELVITO.Entities
{
    public static class UserInfo
    {
        private static int _idx = 0;
        private static string _id = string.Empty;
        private static string _password = string.Empty;
        private static int _auth = 0;

        public static int Idx
        {
            get { return _idx; }
            set { _idx = value; }
        }

        public static string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public static string PWD
        {
            get { return _password; }
            set { _password = value; }
        }
        public static int Auth
        {
            get { return _auth; }
            set { _auth = value; }
        }
    }
}
