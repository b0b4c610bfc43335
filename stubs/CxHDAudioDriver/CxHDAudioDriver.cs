/*
 * Stand-in for the audio driver's COM object, a device these machines lack. It is a connection
 * point container with one connection point for each source interface it is given; each point
 * keeps the sinks advised to it by cookie, and the driver's two events are raised on every sink
 * of their point. Members the event providers never call are not supported.
 */
namespace CxHDAudioDriver
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using CxHDAudioAPILib;

    public class CxHDAudioDriver : IConnectionPointContainer
    {
        /// <summary>CONNECT_E_NOCONNECTION: no such connection point or cookie.</summary>
        public const int ConnectENoConnection = unchecked((int)0x80040200);

        private readonly Dictionary<Guid, ConnectionPoint> _points = new Dictionary<Guid, ConnectionPoint>();

        public CxHDAudioDriver(params Type[] sourceInterfaces)
        {
            foreach (Type source in sourceInterfaces)
                _points.Add(source.GUID, new ConnectionPoint(this, source.GUID));
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!_points.TryGetValue(riid, out ConnectionPoint point))
                throw new COMException("No connection point for " + riid, ConnectENoConnection);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>The cookies of the sinks advised to the point of a source interface.</summary>
        public IReadOnlyCollection<int> Cookies(Type sourceInterface)
        {
            return _points[sourceInterface.GUID].Sinks.Keys.ToList();
        }

        public void RaiseEndPointStateChanged(string deviceId, NewEndPointChange newState)
        {
            foreach (object sink in _points[typeof(_ICxHDAudioEndPointStateChangeEvents).GUID].Sinks.Values.ToList())
                ((_ICxHDAudioEndPointStateChangeEvents)sink).OnEndPointStateChanged(deviceId, newState);
        }

        public void RaiseChangeSpeakerConfig(CxSpeakerConfigType newValue, object jack)
        {
            foreach (object sink in _points[typeof(_ICxHDAudioJackConfigEnumeratorEvents).GUID].Sinks.Values.ToList())
                ((_ICxHDAudioJackConfigEnumeratorEvents)sink).OnChangeSpeakerConfig(newValue, jack);
        }

        private class ConnectionPoint : IConnectionPoint
        {
            private readonly CxHDAudioDriver _container;
            private readonly Guid _iid;
            private int _lastCookie;
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

            public ConnectionPoint(CxHDAudioDriver container, Guid iid)
            {
                _container = container;
                _iid = iid;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++_lastCookie;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!Sinks.Remove(dwCookie))
                    throw new COMException("No connection for cookie " + dwCookie, ConnectENoConnection);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = _iid;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = _container;
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
