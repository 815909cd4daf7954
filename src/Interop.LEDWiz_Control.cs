/*
 * Attaches COM event sinks to an LED_Wiz object through its connection point. The provider wraps
 * the object's connection point container and finds the __LED_Wiz connection point on the first
 * Advise. Each Advise registers a new sink helper and keeps it, and Finalize or Dispose later
 * detaches every kept sink by its cookie.
 */
namespace LEDWiz_Control
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3CFF9644-08B7-4A8D-9235-06B0A8A0C3BE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __LED_Wiz
    {
    }

    [ComEventInterface(typeof(__LED_Wiz), typeof(__LED_Wiz_EventProvider))]
    public interface __LED_Wiz_Event
    {
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __LED_Wiz_SinkHelper : __LED_Wiz
    {
        /// <summary>
        /// Zero until Advise stores the cookie returned by the connection point, and Unadvise needs
        /// this value to detach the sink.
        /// </summary>
        public int m_dwCookie;

        internal __LED_Wiz_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class __LED_Wiz_EventProvider : __LED_Wiz_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid gSinkIID = typeof(__LED_Wiz).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gSinkIID, out pCP);
            this.m_ConnectionPoint = pCP;
            // Init replaces the helper list, so an Advise after Finalize starts with an empty
            // list.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public __LED_Wiz_EventProvider(object RCW)
        {
            // The cast throws if the object does not implement IConnectionPointContainer, and the
            // connection point lookup waits until Advise.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCW;
        }

        internal void Advise()
        {
            if (this.m_ConnectionPoint == null)
            {
                this.Init();
            }
            __LED_Wiz_SinkHelper helper = new __LED_Wiz_SinkHelper();
            this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
            // Each helper is kept so Finalize can pass its cookie to Unadvise.
            this.m_aEventSinkHelpers.Add(helper);
        }

        public void Finalize()
        {
            if (this.m_ConnectionPoint == null)
            {
                return;
            }
            foreach (__LED_Wiz_SinkHelper helper in this.m_aEventSinkHelpers)
            {
                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            }
            // With the connection point set to null, later calls return early and the next Advise
            // runs Init again.
            this.m_ConnectionPoint = null;
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
