/*
 * Groups five string values named UserName, PassWord, DRMID, MAC and DeviceName, each kept in a
 * private field and exposed through a get/set property that passes values through unchanged.
 */
#region Using Directives
#endregion Using Directives
#pragma warning disable 1591
namespace CyneVia.Model.Ott
{
    /// <summary>
    ///  OttDRM
    /// </summary>
    public class OttDRM
    {
        /// <summary>
        /// Every field starts as null and stays null until its property is assigned. No property
        /// checks format, length or emptiness, so an empty or null value is stored as given.
        /// </summary>
        private string _UserName;
        private string _PassWord;
        private string _DRMID;
        private string _MAC;
        private string _DeviceName;

        /// <summary>
        ///  UserName
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        /// <summary>
        ///  PassWord
        /// </summary>
        public string PassWord
        {
            get { return _PassWord; }
            set { _PassWord = value; }
        }
        /// <summary>
        ///  DRMID
        /// </summary>
        public string DRMID
        {
            get { return _DRMID; }
            set { _DRMID = value; }
        }
        /// <summary>
        ///  MAC
        /// </summary>
        public string MAC
        {
            get { return _MAC; }
            set { _MAC = value; }
        }
        /// <summary>
        ///  DeviceName
        /// </summary>
        public string DeviceName
        {
            get { return _DeviceName; }
            set { _DeviceName = value; }
        }

    }
}
#pragma warning restore 1591
