// Stand-in for the LEDWiz_Control ActiveX control.
namespace LEDWiz_Control
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class LED_Wiz : IConnectionPointContainer, IConnectionPoint
    {
        private int m_nCookie;
        public Dictionary<int, object> Sinks = new();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(__LED_Wiz).GUID)
            {
                throw new COMException();
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.m_nCookie;
            this.Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            this.Sinks.Remove(dwCookie);
        }

        /// <summary>
        /// EnumConnectionPoints and the three members below throw NotSupportedException in this
        /// stub, whereas COM connection points normally return an enumerator, IID or container.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
