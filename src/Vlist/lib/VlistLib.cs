/*
 * Wraps an ActiveX list control for .NET through COM interop: one dispatch interface for calling
 * into the control, a sink class that receives its events, and a provider that connects .NET
 * handlers to those events. Outgoing calls go through _DVList by dispatch ID. Incoming events go
 * from the control's connection point into a _DVListEvents_SinkHelper, which forwards each one to
 * whichever delegate it holds. Each add_ accessor on the provider creates and advises its own
 * helper, and each remove_ accessor unadvises it. The connection point is looked up lazily on the
 * first add and released once the last helper is removed.
 */
namespace VlistLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Marshal = System.Runtime.InteropServices.Marshal;
    using IEnumerator = System.Collections.IEnumerator;


    /// <summary>
    /// Callers reach the control only through IDispatch::Invoke with the DispId on each member, so
    /// the DispIds must match the control's type library and the declaration order of members has
    /// no effect. ComImport means the runtime supplies no implementation; an instance is obtained
    /// by casting the control's COM object to this interface.
    /// </summary>
    [TypeLibType((TypeLibTypeFlags.FHidden |
                  TypeLibTypeFlags.FDispatchable)),
     ComImport(),
     Guid("938E66C3-0852-11D3-9441-444553540000"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DVList {
        
        /// <summary>
        /// Takes no arguments and returns nothing; it is matched to the control only by its
        /// dispatch ID.
        /// </summary>
        [DispId(-552)]
        void AboutBox();

        /// <summary>
        /// Each get_/set_ pair shares one DispId and carries SpecialName, so together they form an
        /// indexed property get and put on a single dispatch member. nIndex selects the node, and
        /// p1 in the setter is the new value.
        /// </summary>
        [DispId(45)]
        [SpecialName]
        short get_NodeAlign(short nIndex);

        [DispId(45)]
        [SpecialName]
        void set_NodeAlign(short nIndex, short p1);

        /// <summary>
        /// OLE_COLOR arrives as a 32-bit unsigned value and is passed through unchanged; this side
        /// does no conversion to or from a .NET colour type.
        /// </summary>
        [DispId(46)]
        [SpecialName]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_NodeBackColor(short nIndex);

        [DispId(46)]
        [SpecialName]
        void set_NodeBackColor(short nIndex, [ComAliasName("stdole.OLE_COLOR")] uint p1);

        [DispId(47)]
        [SpecialName]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_NodeForeColor(short nIndex);

        [DispId(47)]
        [SpecialName]
        void set_NodeForeColor(short nIndex, [ComAliasName("stdole.OLE_COLOR")] uint p1);

        [DispId(48)]
        [SpecialName]
        short get_NodePicture(short nIndex);

        [DispId(48)]
        [SpecialName]
        void set_NodePicture(short nIndex, short p1);

        [DispId(49)]
        [SpecialName]
        short get_NodeWidth(short nIndex);

        [DispId(49)]
        [SpecialName]
        void set_NodeWidth(short nIndex, short p1);

        [DispId(50)]
        [SpecialName]
        short get_TitleAlign(short nIndex);

        [DispId(50)]
        [SpecialName]
        void set_TitleAlign(short nIndex, short p1);

        /// <summary>
        /// The title text is marshalled as a BSTR in both directions, so the runtime converts
        /// between .NET strings and COM BSTRs on each call.
        /// </summary>
        [DispId(51)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TitleText(short nIndex);

        [DispId(51)]
        [SpecialName]
        void set_TitleText(short nIndex, [MarshalAs(UnmanagedType.BStr)] string p1);

        /// <summary>
        /// Update and ReDraw take no arguments and return nothing, so nothing on this side checks
        /// whether they succeeded.
        /// </summary>
        [DispId(43)]
        void Update();

        [DispId(42)]
        void ReDraw();
    }
        
    /// <summary>
    /// The control calls this class back through its _DVListEvents connection point.
    /// ClassInterfaceType.None keeps COM from generating a class interface, so the control sees
    /// only the event interface. One instance exists per handler registration. Every event the
    /// control raises reaches every advised helper, but a helper forwards only the event whose
    /// delegate was set on it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DVListEvents_SinkHelper : _DVListEvents {
        
        /// <summary>
        /// Holds the cookie returned by Advise for this helper; the provider passes it to Unadvise
        /// to disconnect this exact helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// In practice the provider sets exactly one of these delegate fields on each helper, and
        /// the rest stay null.
        /// </summary>
        public _DVListEvents_TitleClickEventHandler m_TitleClickDelegate;
        
        public _DVListEvents_GetDataEventHandler m_GetDataDelegate;
        
        public _DVListEvents_ChangeEventHandler m_ChangeDelegate;
        
        public _DVListEvents_KeyUpEventHandler m_KeyUpDelegate;
        
        public _DVListEvents_KeyPressEventHandler m_KeyPressDelegate;
        
        public _DVListEvents_KeyDownEventHandler m_KeyDownDelegate;
        
        public _DVListEvents_MouseUpEventHandler m_MouseUpDelegate;
        
        public _DVListEvents_MouseDownEventHandler m_MouseDownDelegate;
        
        public _DVListEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        public _DVListEvents_DblClickEventHandler m_DblClickDelegate;
        
        public _DVListEvents_ClickEventHandler m_ClickDelegate;
        
        /// <summary>
        /// Every event method follows this pattern: if no handler of this kind is attached, the
        /// call returns without doing anything. That is how a helper advised for one event quietly
        /// ignores all the others.
        /// </summary>
        public void TitleClick(short nColumn) {
            if ((this.m_TitleClickDelegate != null)) {
                this.m_TitleClickDelegate(nColumn);
            }
        }
        
        public void GetData(int nIndex) {
            if ((this.m_GetDataDelegate != null)) {
                this.m_GetDataDelegate(nIndex);
            }
        }
        
        public void Change() {
            if ((this.m_ChangeDelegate != null)) {
                this.m_ChangeDelegate();
            }
        }
        
        /// <summary>
        /// KeyCode is passed by ref to the handler. Any change the handler makes goes back to the
        /// control as the event's out value, so a handler can alter or zero the key it sees.
        /// </summary>
        public void KeyUp(ref short KeyCode, short Shift) {
            if ((this.m_KeyUpDelegate != null)) {
                this.m_KeyUpDelegate(ref KeyCode, Shift);
            }
        }
        
        /// <summary>
        /// KeyAscii is also passed by ref, so the handler can rewrite the character the control
        /// receives back.
        /// </summary>
        public void KeyPress(ref short KeyAscii) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref KeyAscii);
            }
        }
        
        public void KeyDown(ref short KeyCode, short Shift) {
            if ((this.m_KeyDownDelegate != null)) {
                this.m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }
        
        /// <summary>
        /// Button, Shift and the X/Y coordinates pass through exactly as the control supplies them;
        /// no unit conversion happens here.
        /// </summary>
        public void MouseUp(short Button, short Shift, int X, int Y) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }
        
        public void MouseDown(short Button, short Shift, int X, int Y) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }
        
        public void MouseMove(short Button, short Shift, int X, int Y) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(Button, Shift, X, Y);
            }
        }
        
        public void DblClick() {
            if ((this.m_DblClickDelegate != null)) {
                this.m_DblClickDelegate();
            }
        }
        
        public void Click() {
            if ((this.m_ClickDelegate != null)) {
                this.m_ClickDelegate();
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as the provider,
        /// creates helpers. It sets every delegate to null and the cookie to 0, which matches the
        /// field defaults.
        /// </summary>
        internal _DVListEvents_SinkHelper() {
            m_TitleClickDelegate = null;
            m_GetDataDelegate = null;
            m_ChangeDelegate = null;
            m_KeyUpDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyDownDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_DblClickDelegate = null;
            m_ClickDelegate = null;
            m_dwCookie = 0;
        }
    }
    
    internal sealed partial class _DVListEvents_EventProvider : _DVListEvents_Event, IDisposable {

        /// <summary>
        /// The control's COM object, as seen through its connection-point container. It is set once
        /// in the constructor and used only by Init.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// The connection point for the _DVListEvents interface. A null value means "not connected
        /// yet" or "fully disconnected", and every add_ accessor checks it to decide whether to run
        /// Init.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Advised helpers for all event kinds share this one list, in the order they were added. A
        /// remove_ accessor therefore counts helpers of every kind when it decides whether the
        /// connection point is still needed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The cast throws InvalidCastException if the object does not support connection points.
        /// No COM connection is made until the first handler is added.
        /// </summary>
        public _DVListEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)(container);
        }

        /// <summary>
        /// Looks up the connection point for the event interface and starts a fresh, empty helper
        /// list. Every call site holds the lock and has already found m_ConnectionPoint to be null.
        /// </summary>
        private void Init() {
            Guid IID_Event;

            // The IID comes from the Guid attribute on the _DVListEvents type, so it has to match
            // the interface ID the control's connection point exposes.
            IID_Event = typeof(_DVListEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out m_ConnectionPoint);

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each registration gets its own helper and its own Advise cookie, even when the same
        /// handler is added twice. A handler added twice is therefore called twice per event until
        /// it has been removed twice.
        /// </summary>
        public void add_TitleClick(_DVListEvents_TitleClickEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is stored. An event that arrives in between
                // finds the delegate still null and is dropped by the helper's null check. If
                // Advise throws, the helper is never added to the list.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_TitleClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Scans the shared list in order and removes only the first helper whose TitleClick
        /// delegate equals the handler, as judged by Delegate.Equals on target and method. If
        /// nothing matches, nothing changes.
        /// </summary>
        public void remove_TitleClick(_DVListEvents_TitleClickEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Helpers registered for other events have a null TitleClick delegate, so
                        // they are skipped here.
                        if (((helper.m_TitleClickDelegate != null) && helper.m_TitleClickDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // cnt is the size of the list before the removal. With 3 helpers, cnt
                            // is 3: one helper is removed, two stay, and the connection point
                            // stays. With 1 helper, cnt is 1: the list is now empty, so execution
                            // falls through to the release below.
                            if ((cnt > 1)) {
                                break;
                            }
                            // Once the last helper is gone, the connection point's COM reference
                            // is released and both fields are set to null, so the next add_
                            // accessor of any kind calls Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// GetData is registered the same way as TitleClick, with one fresh helper and cookie per
        /// call and the GetData delegate set only after Advise succeeds.
        /// </summary>
        public void add_GetData(_DVListEvents_GetDataEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetDataDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Matches on the GetData delegate only. As with TitleClick, the first equal delegate wins,
        /// and the last removal across all event kinds releases the connection.
        /// </summary>
        public void remove_GetData(_DVListEvents_GetDataEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_GetDataDelegate != null) && helper.m_GetDataDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// Change carries no arguments; the helper that is created forwards only the Change
        /// callback.
        /// </summary>
        public void add_Change(_DVListEvents_ChangeEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// The helpers are shared, so removing the last Change handler keeps the connection alive
        /// if helpers for other events are still in the list.
        /// </summary>
        public void remove_Change(_DVListEvents_ChangeEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_ChangeDelegate != null) && helper.m_ChangeDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// The KeyUp handler receives KeyCode by ref through its helper, so a value it changes
        /// flows back to the control.
        /// </summary>
        public void add_KeyUp(_DVListEvents_KeyUpEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// The same removal scheme applies: first match by Delegate.Equals, Unadvise with that
        /// helper's cookie, and a release only when it was the sole helper left.
        /// </summary>
        public void remove_KeyUp(_DVListEvents_KeyUpEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyUpDelegate != null) && helper.m_KeyUpDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// KeyPress registration. The helper passes KeyAscii by ref to this handler.
        /// </summary>
        public void add_KeyPress(_DVListEvents_KeyPressEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes one KeyPress registration per call. A handler added twice needs two calls to
        /// stop receiving events.
        /// </summary>
        public void remove_KeyPress(_DVListEvents_KeyPressEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyPressDelegate != null) && helper.m_KeyPressDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// KeyDown registration follows the same Advise-then-assign order as the other add_
        /// accessors.
        /// </summary>
        public void add_KeyDown(_DVListEvents_KeyDownEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Only helpers with a non-null KeyDown delegate are compared against the handler.
        /// </summary>
        public void remove_KeyDown(_DVListEvents_KeyDownEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyDownDelegate != null) && helper.m_KeyDownDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// MouseUp registration. The coordinates and button state are forwarded unchanged.
        /// </summary>
        public void add_MouseUp(_DVListEvents_MouseUpEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Unadvise uses the cookie stored on the matching helper, so only that one registration is
        /// disconnected.
        /// </summary>
        public void remove_MouseUp(_DVListEvents_MouseUpEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseUpDelegate != null) && helper.m_MouseUpDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// MouseDown registration; a fresh helper and cookie are created on each call.
        /// </summary>
        public void add_MouseDown(_DVListEvents_MouseDownEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// When other helpers remain, the break leaves the connection point and list in place for
        /// them.
        /// </summary>
        public void remove_MouseDown(_DVListEvents_MouseDownEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseDownDelegate != null) && helper.m_MouseDownDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// MouseMove registration. This event can fire often, and every advised helper receives
        /// each MouseMove call even when it forwards nothing.
        /// </summary>
        public void add_MouseMove(_DVListEvents_MouseMoveEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// The same first-match removal applies, with the release happening only when the list held
        /// exactly one helper before this call.
        /// </summary>
        public void remove_MouseMove(_DVListEvents_MouseMoveEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseMoveDelegate != null) && helper.m_MouseMoveDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// DblClick registration; the helper forwards a call with no arguments.
        /// </summary>
        public void add_DblClick(_DVListEvents_DblClickEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DblClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Matches on the DblClick delegate only, in list order.
        /// </summary>
        public void remove_DblClick(_DVListEvents_DblClickEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_DblClickDelegate != null) && helper.m_DblClickDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }
        
        /// <summary>
        /// Click registration, the last of the add_ accessors sharing this pattern.
        /// </summary>
        public void add_Click(_DVListEvents_ClickEventHandler handler) {
            lock(this) {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _DVListEvents_SinkHelper helper = new _DVListEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// The last helper removed across all event kinds releases the connection point, whichever
        /// event that helper was for.
        /// </summary>
        public void remove_Click(_DVListEvents_ClickEventHandler handler) {
            lock(this) {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if ((index < cnt)) {
                    do {
                        _DVListEvents_SinkHelper helper = ((_DVListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < cnt));
                }
            }
        }

        /// <summary>
        /// Runs Cleanup and then tells the garbage collector to skip any finalizer for this
        /// instance.
        /// </summary>
        public void Dispose() {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
