/*
 * Wraps a single IntPtr in a settable property and holds IntPtr.Zero until it is set. Nothing here
 * allocates or frees what the pointer refers to.
 */
#region Using Directives
using System;
#endregion Using Directives
#pragma warning disable 1591
namespace CyneVia.Model.Thread
{
    /// <summary>
    ///  Circle
    /// </summary>
    public class Circle
    {
        private IntPtr _ip;

        /// <summary>
        ///  ip
        /// </summary>
        public IntPtr ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

    }
}
#pragma warning restore 1591
