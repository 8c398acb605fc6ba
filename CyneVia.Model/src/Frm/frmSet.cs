/*
 * Holds six settings values as a plain mutable object: four integers and two strings. Each value
 * sits in a private field and is read or written unchanged through a matching property. Nothing
 * validates or converts a value, so any int or any string, null included, is accepted. No value
 * depends on another, and they can be set in any order.
 */
#region Using Directives
#endregion Using Directives
#pragma warning disable 1591
namespace CyneVia.Model.Frm
{
    /// <summary>
    ///  frmSet
    /// </summary>
    public class frmSet
    {
        /// <summary>
        /// The four int fields start at 0 until their properties are set.
        /// </summary>
        private int _Application;
        private int _Shutdown;
        private int _Topmost;
        private int _ScreenProtection;
        /// <summary>
        /// The two string fields start as null, so reading Hide or Upgrade before assigning them
        /// returns null.
        /// </summary>
        private string _Hide;
        private string _Upgrade;

        /// <summary>
        ///  Application
        /// </summary>
        public int Application
        {
            get { return _Application; }
            set { _Application = value; }
        }
        /// <summary>
        ///  Shutdown
        /// </summary>
        public int Shutdown
        {
            get { return _Shutdown; }
            set { _Shutdown = value; }
        }
        /// <summary>
        ///  Topmost
        /// </summary>
        public int Topmost
        {
            get { return _Topmost; }
            set { _Topmost = value; }
        }
        /// <summary>
        ///  ScreenProtection
        /// </summary>
        public int ScreenProtection
        {
            get { return _ScreenProtection; }
            set { _ScreenProtection = value; }
        }
        /// <summary>
        ///  Hide
        /// </summary>
        public string Hide
        {
            get { return _Hide; }
            set { _Hide = value; }
        }
        /// <summary>
        ///  Upgrade
        /// </summary>
        public string Upgrade
        {
            get { return _Upgrade; }
            set { _Upgrade = value; }
        }

    }
}
#pragma warning restore 1591
