// Stand-in for the desktop's COM server objects (preferences, connection manager): it holds one connection point per outgoing event interface and raises events on the advised sinks.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MiroliaComServer
{
    /// <summary>
    /// A COM event source for the interop assembly's event providers. It is built with the
    /// outgoing interfaces it fires (IMiroliaComMgrEvents, IMiroliaPrefsEvents); FindConnectionPoint
    /// finds them by their GUID, and Raise calls a method of that interface on every sink advised.
    /// </summary>
    public class StandInServer : IConnectionPointContainer
    {
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        internal const int E_NOTIMPL = unchecked((int)0x80004001);

        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();
        private readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();

        public StandInServer(params Type[] eventInterfaces)
        {
            foreach (Type t in eventInterfaces)
            {
                points.Add(t.GUID, new ConnectionPoint(this, t));
            }
        }

        /// <summary>
        /// Hands out the connection point as a COM object, as a real server does, so the caller
        /// may release it with Marshal.ReleaseComObject.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = NativeConnectionPoint.Wrap(point);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new COMException("EnumConnectionPoints", E_NOTIMPL);
        }

        /// <summary>
        /// Does what the runtime does for a COM object's events: the .NET event interface (an
        /// _Event interface) names its event provider in ComEventInterfaceAttribute, and one
        /// provider per interface is made with this server as its connection point container.
        /// </summary>
        public T Events<T>() where T : class
        {
            lock (providers)
            {
                object provider;
                if (!providers.TryGetValue(typeof(T), out provider))
                {
                    var attr = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
                    provider = Activator.CreateInstance(attr.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                    providers.Add(typeof(T), provider);
                }
                return (T)provider;
            }
        }

        /// <summary>Fires the event named method of eventInterface on every sink advised.</summary>
        public void Raise(Type eventInterface, string method, params object[] args)
        {
            points[eventInterface.GUID].Raise(method, args);
        }

        /// <summary>The number of sinks advised at the connection point of eventInterface.</summary>
        public int Advised(Type eventInterface)
        {
            return points[eventInterface.GUID].Count;
        }
    }

    /// <summary>
    /// One connection point: Advise keeps the sink under a new cookie, Unadvise drops it.
    /// </summary>
    public class ConnectionPoint : IConnectionPoint
    {
        private readonly StandInServer container;
        private readonly Type eventInterface;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        public ConnectionPoint(StandInServer container, Type eventInterface)
        {
            this.container = container;
            this.eventInterface = eventInterface;
        }

        public int Count
        {
            get { lock (sinks) return sinks.Count; }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = eventInterface.GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            if (!eventInterface.IsInstanceOfType(pUnkSink))
            {
                // CONNECT_E_CANNOTCONNECT: the sink does not implement the outgoing interface.
                throw new COMException("Sink does not implement " + eventInterface.Name, unchecked((int)0x80040202));
            }
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                {
                    throw new COMException("No connection " + dwCookie, StandInServer.CONNECT_E_NOCONNECTION);
                }
            }
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new COMException("EnumConnections", StandInServer.E_NOTIMPL);
        }

        public void Raise(string method, object[] args)
        {
            MethodInfo m = eventInterface.GetMethod(method);
            object[] targets;
            lock (sinks)
            {
                targets = new object[sinks.Count];
                sinks.Values.CopyTo(targets, 0);
            }
            foreach (object sink in targets)
            {
                m.Invoke(sink, args);
            }
        }
    }
}
