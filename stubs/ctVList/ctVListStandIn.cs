// Stand-in for the ctVList ActiveX control (ctVList.ocx), which with Windows COM cannot be had on this machine.
namespace VlistLib.Stubs {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    
    // Plays the control and the runtime's part for it: keeps what _DVList sets, hands each event to the event provider
    // that _DVListEvents_Event names, and calls the sinks advised on its connection point.
    public class ctVListStandIn : ctVList, UCOMIConnectionPointContainer {
        
        private const int CONNECT_E_NOCONNECTION = unchecked((int)(0x80040200));
        
        private Dictionary<Tuple<string, short>, object> m_values = new Dictionary<Tuple<string, short>, object>();
        
        private Dictionary<int, _DVListEvents> m_sinks = new Dictionary<int, _DVListEvents>();
        
        private int m_lastCookie;
        
        // The native connection point: each FindConnectionPoint hands out a new reference to it, as COM does.
        private IntPtr m_pConnectionPoint;
        
        private _DVListEvents_Event m_provider;
        
        public ctVListStandIn() {
            m_pConnectionPoint = ConnectionPoint.Create(this);
        }
        
        // The sinks now advised on the connection point.
        public int ConnectedSinks {
            get {
                return m_sinks.Count;
            }
        }
        
        // Calls every advised sink, as the control does when a row needs its data or the user clicks or types.
        public void Fire(Action<_DVListEvents> call) {
            foreach (_DVListEvents sink in new List<_DVListEvents>(m_sinks.Values)) {
                call(sink);
            }
        }
        
        // What releasing the control (Marshal.ReleaseComObject) does: disposes the event provider.
        public void Release() {
            if ((m_provider != null)) {
                ((IDisposable)(m_provider)).Dispose();
                m_provider = null;
            }
        }
        
        private _DVListEvents_Event Events {
            get {
                if ((m_provider == null)) {
                    Type providerType = typeof(_DVListEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                    m_provider = ((_DVListEvents_Event)(Activator.CreateInstance(providerType, this)));
                }
                return m_provider;
            }
        }
        
        private T Get<T>(string property, short nIndex) {
            object value;
            return m_values.TryGetValue(Tuple.Create(property, nIndex), out value) ? ((T)(value)) : default(T);
        }
        
        private void Set(string property, short nIndex, object value) {
            m_values[Tuple.Create(property, nIndex)] = value;
        }
        
        /// <summary>
        /// These methods do nothing in this stub. By contrast, an ActiveX control's AboutBox opens
        /// its about dialog.
        /// </summary>
        public void AboutBox() { }
        public void Update() { }
        public void ReDraw() { }
        
        public short get_NodeAlign(short nIndex) { return Get<short>("NodeAlign", nIndex); }
        public void set_NodeAlign(short nIndex, short p1) { Set("NodeAlign", nIndex, p1); }
        public uint get_NodeBackColor(short nIndex) { return Get<uint>("NodeBackColor", nIndex); }
        public void set_NodeBackColor(short nIndex, uint p1) { Set("NodeBackColor", nIndex, p1); }
        public uint get_NodeForeColor(short nIndex) { return Get<uint>("NodeForeColor", nIndex); }
        public void set_NodeForeColor(short nIndex, uint p1) { Set("NodeForeColor", nIndex, p1); }
        public short get_NodePicture(short nIndex) { return Get<short>("NodePicture", nIndex); }
        public void set_NodePicture(short nIndex, short p1) { Set("NodePicture", nIndex, p1); }
        public short get_NodeWidth(short nIndex) { return Get<short>("NodeWidth", nIndex); }
        public void set_NodeWidth(short nIndex, short p1) { Set("NodeWidth", nIndex, p1); }
        public short get_TitleAlign(short nIndex) { return Get<short>("TitleAlign", nIndex); }
        public void set_TitleAlign(short nIndex, short p1) { Set("TitleAlign", nIndex, p1); }
        public string get_TitleText(short nIndex) { return Get<string>("TitleText", nIndex); }
        public void set_TitleText(short nIndex, string p1) { Set("TitleText", nIndex, p1); }
        
        public event _DVListEvents_ClickEventHandler Click { add { Events.Click += value; } remove { Events.Click -= value; } }
        public event _DVListEvents_DblClickEventHandler DblClick { add { Events.DblClick += value; } remove { Events.DblClick -= value; } }
        public event _DVListEvents_MouseMoveEventHandler MouseMove { add { Events.MouseMove += value; } remove { Events.MouseMove -= value; } }
        public event _DVListEvents_MouseDownEventHandler MouseDown { add { Events.MouseDown += value; } remove { Events.MouseDown -= value; } }
        public event _DVListEvents_MouseUpEventHandler MouseUp { add { Events.MouseUp += value; } remove { Events.MouseUp -= value; } }
        public event _DVListEvents_KeyDownEventHandler KeyDown { add { Events.KeyDown += value; } remove { Events.KeyDown -= value; } }
        public event _DVListEvents_KeyPressEventHandler KeyPress { add { Events.KeyPress += value; } remove { Events.KeyPress -= value; } }
        public event _DVListEvents_KeyUpEventHandler KeyUp { add { Events.KeyUp += value; } remove { Events.KeyUp -= value; } }
        public event _DVListEvents_ChangeEventHandler Change { add { Events.Change += value; } remove { Events.Change -= value; } }
        public event _DVListEvents_GetDataEventHandler GetData { add { Events.GetData += value; } remove { Events.GetData -= value; } }
        public event _DVListEvents_TitleClickEventHandler TitleClick { add { Events.TitleClick += value; } remove { Events.TitleClick -= value; } }
        
        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) {
            if ((riid != typeof(_DVListEvents).GUID)) {
                throw new COMException("CONNECT_E_NOCONNECTION", CONNECT_E_NOCONNECTION);
            }
            ppCP = ((UCOMIConnectionPoint)(Marshal.GetObjectForIUnknown(m_pConnectionPoint)));
        }
        
        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }
        
        private int Advise(object sink) {
            m_lastCookie = (m_lastCookie + 1);
            // The sink is cast as it arrives. A COM connection point instead queries the sink for
            // its event interface and returns CONNECT_E_CANNOTCONNECT when the sink lacks it.
            m_sinks.Add(m_lastCookie, ((_DVListEvents)(sink)));
            return m_lastCookie;
        }
        
        private int Unadvise(int cookie) {
            return m_sinks.Remove(cookie) ? 0 : CONNECT_E_NOCONNECTION;
        }
        
        // The control's connection point for _DVListEvents: a native IUnknown whose vtable slots are delegates, so that
        // the runtime wraps it as a COM object and the provider's Marshal.ReleaseComObject runs for real.
        private static class ConnectionPoint {
            
            private delegate int QueryInterfaceSlot(IntPtr self, ref Guid riid, out IntPtr ppv);
            
            private delegate int RefSlot(IntPtr self);
            
            private delegate int OutSlot(IntPtr self, IntPtr ppOut);
            
            private delegate int AdviseSlot(IntPtr self, IntPtr pUnkSink, out int pdwCookie);
            
            private delegate int UnadviseSlot(IntPtr self, int dwCookie);
            
            /// <summary>
            /// Unlike a COM connection point, this object answers QueryInterface with itself for
            /// any interface ID and keeps no reference count, since AddRef and Release always
            /// return 1. GetConnectionInterface, GetConnectionPointContainer and EnumConnections
            /// return E_NOTIMPL instead of their results.
            /// </summary>
            private const int E_NOTIMPL = unchecked((int)(0x80004001));
            
            // QueryInterface, AddRef, Release, GetConnectionInterface, GetConnectionPointContainer, Advise, Unadvise, EnumConnections
            private static IntPtr s_vtable = MakeVtable(
                new QueryInterfaceSlot((IntPtr self, ref Guid riid, out IntPtr ppv) => { ppv = self; return 0; }),
                new RefSlot(self => 1),
                new RefSlot(self => 1),
                new OutSlot((self, ppOut) => E_NOTIMPL),
                new OutSlot((self, ppOut) => E_NOTIMPL),
                new AdviseSlot((IntPtr self, IntPtr pUnkSink, out int pdwCookie) => {
                    pdwCookie = Owner(self).Advise(Marshal.GetObjectForIUnknown(pUnkSink));
                    return 0;
                }),
                new UnadviseSlot((self, dwCookie) => Owner(self).Unadvise(dwCookie)),
                new OutSlot((self, ppOut) => E_NOTIMPL));
            
            private static IntPtr MakeVtable(params Delegate[] slots) {
                IntPtr vtable = Marshal.AllocHGlobal((IntPtr.Size * slots.Length));
                for (int i = 0; (i < slots.Length); i = (i + 1)) {
                    GCHandle.Alloc(slots[i]);
                    Marshal.WriteIntPtr(vtable, (i * IntPtr.Size), Marshal.GetFunctionPointerForDelegate(slots[i]));
                }
                return vtable;
            }
            
            // The native object: its vtable, then a weak handle to the stand-in that owns it.
            public static IntPtr Create(ctVListStandIn owner) {
                IntPtr self = Marshal.AllocHGlobal((2 * IntPtr.Size));
                Marshal.WriteIntPtr(self, s_vtable);
                Marshal.WriteIntPtr(self, IntPtr.Size, GCHandle.ToIntPtr(GCHandle.Alloc(owner, GCHandleType.Weak)));
                return self;
            }
            
            private static ctVListStandIn Owner(IntPtr self) {
                return ((ctVListStandIn)(GCHandle.FromIntPtr(Marshal.ReadIntPtr(self, IntPtr.Size)).Target));
            }
        }
    }
}
