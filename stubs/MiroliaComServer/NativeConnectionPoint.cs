// Stand-in plumbing for the desktop's COM server: gives a managed connection point a native COM face, as an out-of-process server's proxy has.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MiroliaComServer
{
    /// <summary>
    /// Builds an unmanaged IConnectionPoint (a vtable of delegates) in front of a managed one and
    /// returns the runtime's COM wrapper for it. The event providers end a connection point with
    /// Marshal.ReleaseComObject, which accepts COM objects only, so a plain managed object would
    /// make their last remove fail.
    /// </summary>
    internal static class NativeConnectionPoint
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)] private delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)] private delegate int RefFn(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)] private delegate int GuidFn(IntPtr self, out Guid iid);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)] private delegate int PtrFn(IntPtr self, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)] private delegate int AdviseFn(IntPtr self, IntPtr pUnkSink, out int cookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)] private delegate int UnadviseFn(IntPtr self, int cookie);

        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IConnectionPoint = typeof(IConnectionPoint).GUID;
        private static readonly Dictionary<IntPtr, IConnectionPoint> objects = new Dictionary<IntPtr, IConnectionPoint>();
        private static readonly Dictionary<IntPtr, int> refs = new Dictionary<IntPtr, int>();
        // The delegates stay referenced for the life of the process, since native code calls them.
        private static readonly List<Delegate> keep = new List<Delegate>();
        private static IntPtr vtable;

        public static IConnectionPoint Wrap(IConnectionPoint point)
        {
            IntPtr obj;
            lock (objects)
            {
                if (vtable == IntPtr.Zero)
                {
                    vtable = BuildVtable();
                }
                // A new native object per lookup: after ReleaseComObject the old wrapper is dead.
                // The few bytes are never freed, so no late call can reach freed memory.
                obj = Marshal.AllocHGlobal(IntPtr.Size);
                Marshal.WriteIntPtr(obj, vtable);
                objects.Add(obj, point);
                refs.Add(obj, 1);
            }
            var wrapper = (IConnectionPoint)Marshal.GetObjectForIUnknown(obj);
            Marshal.Release(obj);
            return wrapper;
        }

        private static IntPtr BuildVtable()
        {
            var slots = new Delegate[]
            {
                new QueryInterfaceFn(QueryInterface),
                new RefFn(self => Count(self, 1)),
                new RefFn(self => Count(self, -1)),
                new GuidFn(GetConnectionInterface),
                new PtrFn(NotImplemented),
                new AdviseFn(Advise),
                new UnadviseFn((self, cookie) => Call(self, p => p.Unadvise(cookie))),
                new PtrFn(NotImplemented),
            };
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * slots.Length);
            for (int i = 0; i < slots.Length; i++)
            {
                keep.Add(slots[i]);
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(slots[i]));
            }
            return table;
        }

        private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            if (iid == IID_IUnknown || iid == IID_IConnectionPoint)
            {
                ppv = self;
                Count(self, 1);
                return 0;
            }
            ppv = IntPtr.Zero;
            return unchecked((int)0x80004002); // E_NOINTERFACE
        }

        private static int Count(IntPtr self, int delta)
        {
            lock (objects)
            {
                return refs[self] += delta;
            }
        }

        private static int Advise(IntPtr self, IntPtr pUnkSink, out int cookie)
        {
            int c = 0;
            // The sink arrives as the runtime's COM face of the managed sink object.
            int hr = Call(self, p => p.Advise(Marshal.GetObjectForIUnknown(pUnkSink), out c));
            cookie = c;
            return hr;
        }

        private static int NotImplemented(IntPtr self, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            return StandInServer.E_NOTIMPL;
        }

        private static int GetConnectionInterface(IntPtr self, out Guid iid)
        {
            Guid g = Guid.Empty;
            int hr = Call(self, p => p.GetConnectionInterface(out g));
            iid = g;
            return hr;
        }

        // An exception must not cross the native frames: it goes back as an HRESULT, which the
        // runtime's wrapper turns into a COMException again.
        private static int Call(IntPtr self, Action<IConnectionPoint> call)
        {
            IConnectionPoint point;
            lock (objects)
            {
                point = objects[self];
            }
            try
            {
                call(point);
                return 0;
            }
            catch (Exception e)
            {
                return Marshal.GetHRForException(e);
            }
        }
    }
}
