using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace BeltaFen
{
    internal sealed partial class _DUDRMPlayerAXEvents_EventProvider
    {
        /// <summary>
        /// The cleanup that Dispose runs: under the same lock as add and remove, every sink still
        /// listed is unadvised and the connection point released, so a later add runs Init again.
        /// </summary>
        void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_DUDRMPlayerAXEvents_SinkHelper eventSink in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                    IConnectionPoint connectionPoint = m_ConnectionPoint;
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                    Marshal.ReleaseComObject(connectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
