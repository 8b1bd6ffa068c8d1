/*
 * Declares the managed view of a COM list control so that .NET code can create it, call its
 * methods and properties, and handle its events. _DVListEvents is the dispatch interface the
 * control calls when it raises an event. _DVListEvents_Event exposes those same events as ordinary
 * .NET events, with one delegate type per event, and the runtime links the two through the
 * provider type named in its attribute. Code creates the control through the ctVList interface,
 * and its CoClass attribute makes the runtime build a ctVListClass instance. The enums give fixed
 * numeric values for alignment, border, node style and picture position settings.
 */
namespace VlistLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This is the outgoing (source) interface the control calls to raise events. Because it is
    /// dispatch-only, the control reaches each method through IDispatch::Invoke by its DISPID. The
    /// DispId values, not the order or names of the members, decide which method runs, so changing
    /// a DispId breaks the link to that event.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("938E66C4-0852-11D3-9441-444553540000")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DVListEvents
    {
        
        /// <summary>
        /// The DISPIDs -600 to -607 are the standard OLE stock-event identifiers for click,
        /// double-click, key and mouse events. They must keep these exact values, because those are
        /// the numbers the control sends.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-600)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Click();
        
        [System.Runtime.InteropServices.DispIdAttribute(-601)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DblClick();
        
        /// <summary>
        /// Button and Shift arrive as 16-bit values, and X and Y arrive as pixel coordinates, as
        /// the OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases mark. MouseDown and MouseUp below carry
        /// the same four arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-606)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseMove(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int X, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int Y);
        
        [System.Runtime.InteropServices.DispIdAttribute(-605)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int X, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int Y);
        
        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int X, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int Y);
        
        /// <summary>
        /// KeyCode is passed by reference, so a value a handler writes to it is sent back to the
        /// control after the call. KeyPress and KeyUp below pass their key values the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-602)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyDown(ref short KeyCode, short Shift);
        
        [System.Runtime.InteropServices.DispIdAttribute(-603)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyPress(ref short KeyAscii);
        
        [System.Runtime.InteropServices.DispIdAttribute(-604)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyUp(ref short KeyCode, short Shift);
        
        /// <summary>
        /// DISPIDs 1, 2 and 3 are this control's own events rather than stock ones. They must match
        /// the control's type information exactly, or the control's calls will not reach them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Change();
        
        /// <summary>
        /// The control passes nIndex as a 32-bit int here. The indexed property accessors in
        /// ctVListClass take a short index instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetData(int nIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TitleClick(short nColumn);
    }
    
    /// <summary>
    /// Each delegate has the same parameters as its matching _DVListEvents method, including the
    /// ref parameters and the pixel aliases. Marking the delegates ComVisible(false) keeps them out
    /// of any type library exported from this assembly. They are the handler types for the events
    /// in _DVListEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_ChangeEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_ClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_DblClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_GetDataEventHandler(int nIndex);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_KeyPressEventHandler(ref short KeyAscii);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_MouseDownEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int X, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int Y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_MouseMoveEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int X, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int Y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_MouseUpEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int X, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int Y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVListEvents_TitleClickEventHandler(short nColumn);

    /// <summary>
    /// Code creates the control through this interface. Because of the CoClass attribute, an
    /// expression such as new ctVList() makes the runtime create a ctVListClass object and return
    /// it as ctVList. The interface adds no members of its own and only merges _DVList with the
    /// .NET event interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("938E66C3-0852-11D3-9441-444553540000")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(ctVListClass))]
    public interface ctVList : _DVList, _DVListEvents_Event
    {
    }

    /// <summary>
    /// ComEventInterface pairs this managed event interface with the _DVListEvents source interface
    /// and with _DVListEvents_EventProvider. The runtime uses that provider type to carry out
    /// subscribe and unsubscribe calls against the COM object. FHidden marks the interface as
    /// hidden in type information.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DVListEvents), typeof(_DVListEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _DVListEvents_Event
    {
        /// <summary>
        /// Each event has the same name as a _DVListEvents method and uses that method's delegate.
        /// Adding a handler goes through the event provider, which subscribes to the COM object so
        /// that the control's dispatch call reaches the handler.
        /// </summary>
        event _DVListEvents_ClickEventHandler Click;

        event _DVListEvents_DblClickEventHandler DblClick;

        event _DVListEvents_MouseMoveEventHandler MouseMove;

        event _DVListEvents_MouseDownEventHandler MouseDown;

        event _DVListEvents_MouseUpEventHandler MouseUp;

        event _DVListEvents_KeyDownEventHandler KeyDown;

        event _DVListEvents_KeyPressEventHandler KeyPress;

        event _DVListEvents_KeyUpEventHandler KeyUp;

        event _DVListEvents_ChangeEventHandler Change;

        event _DVListEvents_GetDataEventHandler GetData;

        event _DVListEvents_TitleClickEventHandler TitleClick;
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("938E66C5-0852-11D3-9441-444553540000")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("VlistLib._DVListEvents\0\0")]
    public class ctVListClass : _DVList, ctVList, _DVListEvents_Event
    {
        /// <summary>
        /// Methods marked extern and InternalCall have no managed body. The runtime forwards each
        /// call to the underlying COM object, using the DISPID given in the attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReDraw();

        /// <summary>
        /// These methods follow get_/set_ naming, carry SpecialName and share one DISPID, which
        /// makes each pair a single indexed property. The getter reads the property and the setter
        /// writes it, with p1 as the new value. For example, set_NodeAlign(2, 1) writes 1 at index
        /// 2, and a later get_NodeAlign(2) reads that entry back through the same DISPID 45.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern short get_NodeAlign(short nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_NodeAlign(short nIndex, short p1);

        /// <summary>
        /// The OLE_COLOR alias marks this uint as an OLE color value, not as a plain number.
        /// set_NodeBackColor and the NodeForeColor pair use the same type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_NodeBackColor(short nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_NodeBackColor(short nIndex, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint p1);

        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
        public virtual extern uint get_NodeForeColor(short nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_NodeForeColor(short nIndex, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint p1);

        /// <summary>
        /// The NodePicture, NodeWidth and TitleAlign pairs below follow the same index-and-value
        /// pattern, with a short value throughout.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern short get_NodePicture(short nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_NodePicture(short nIndex, short p1);

        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern short get_NodeWidth(short nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_NodeWidth(short nIndex, short p1);

        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern short get_TitleAlign(short nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_TitleAlign(short nIndex, short p1);

        /// <summary>
        /// Marshaling as BStr converts between a .NET string and a COM BSTR for the title text of
        /// the given index. set_TitleText below converts its p1 argument the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_TitleText(short nIndex);

        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_TitleText(short nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string p1);

        /// <summary>
        /// Update (DISPID 43) and ReDraw (DISPID 42) take no arguments and return nothing. Any
        /// effect they have happens inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update();

        /// <summary>
        /// DISPID -552 is the standard OLE identifier for a control's About box method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig|System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();

        /// <summary>
        /// These event implementations are extern as well, so the runtime supplies their add and
        /// remove accessors. Those accessors connect handlers to the COM control through the event
        /// provider described above.
        /// </summary>
        public virtual extern event _DVListEvents_ClickEventHandler Click;

        public virtual extern event _DVListEvents_DblClickEventHandler DblClick;

        public virtual extern event _DVListEvents_MouseMoveEventHandler MouseMove;

        public virtual extern event _DVListEvents_MouseDownEventHandler MouseDown;

        public virtual extern event _DVListEvents_MouseUpEventHandler MouseUp;

        public virtual extern event _DVListEvents_KeyDownEventHandler KeyDown;

        public virtual extern event _DVListEvents_KeyPressEventHandler KeyPress;

        public virtual extern event _DVListEvents_KeyUpEventHandler KeyUp;

        public virtual extern event _DVListEvents_ChangeEventHandler Change;

        public virtual extern event _DVListEvents_GetDataEventHandler GetData;

        public virtual extern event _DVListEvents_TitleClickEventHandler TitleClick;
    }

    /// <summary>
    /// The values are set explicitly, so reordering the members does not change the numbers the
    /// control receives. The NodeAlign and TitleAlign accessors take and return short, so an
    /// enumAlign value must be cast to short before it is passed to them.
    /// </summary>
    public enum enumAlign
    {
        AlignLeft = 0,
        AlignRight = 1,
        AlignCenter = 2,
    }
    
    /// <summary>
    /// There are six border values, numbered 0 to 5. Each value is set explicitly, so inserting or
    /// reordering members does not shift the numbers.
    /// </summary>
    public enum enumBorder
    {
        BorderRegular = 0,
        BorderNone = 1,
        BorderRaised = 2,
        BorderLowered = 3,
        BorderDrop = 4,
        BorderInset = 5,
    }
    
    /// <summary>
    /// There are three node style values, numbered 0 to 2, each set explicitly.
    /// </summary>
    public enum enumNodeStyle
    {
        StyleRegular = 0,
        StyleRaised = 1,
        StyleLowered = 2,
    }
    
    /// <summary>
    /// There are three picture position values, numbered 0 to 2, each set explicitly so their
    /// numbers stay fixed.
    /// </summary>
    public enum enumPicPosn
    {
        PosnTop = 0,
        PosnBottom = 1,
        PosnCenter = 2,
    }
}
