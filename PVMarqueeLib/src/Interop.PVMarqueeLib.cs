/*
 * Declares the managed view of a COM marquee control so that .NET code can create it, read and set
 * its properties, and receive its events. A caller writes new PVMarquee(); the CoClass link makes
 * the runtime create the COM object registered under PVMarqueeClass's GUID, and each property or
 * method call is then forwarded to that object by dispatch ID. Events flow the other way: the
 * control calls a sink that implements _DPVMarqueeEvents, here _DPVMarqueeEvents_SinkHelper, and
 * the sink forwards each call to the delegate field set for that event. The three enums name the
 * integer codes that the control reads and writes through its Direction, Justification and Frame
 * properties.
 */
namespace PVMarqueeLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The numeric values are passed straight to the control. Do not renumber or reorder these
    /// members.
    /// </summary>
    public enum enumMarqueeScrollDirection {
        
        /// <summary>
        /// RightToLeft is 0, which is also default(enumMarqueeScrollDirection), so an enum field
        /// that was never assigned already means right to left.
        /// </summary>
        RightToLeft = 0,
        
        LeftToRight = 1,
        
        /// <summary>
        /// TopToBottom and BottomToTop are the vertical directions. With either of them, LeftOrTop
        /// justification means top and RightOrBottom means bottom.
        /// </summary>
        TopToBottom = 2,
        
        /// <summary>
        /// 3 is the highest named value. C# accepts a cast such as (enumMarqueeScrollDirection)7,
        /// and that integer reaches the control unchanged, because nothing on the managed side
        /// checks the range.
        /// </summary>
        BottomToTop = 3,
    }
    
    /// <summary>
    /// The values must match the control's own numbering. Each member covers both layouts, so
    /// LeftOrTop means left for horizontal scrolling and top for vertical scrolling.
    /// </summary>
    public enum enumMarqueeTextJustification {
        
        /// <summary>
        /// 0 is the default of this enum type, so an unassigned value means left justification for
        /// horizontal scrolling or top for vertical scrolling.
        /// </summary>
        LeftOrTop = 0,
        
        Centered = 1,
        
        RightOrBottom = 2,
    }
    
    /// <summary>
    /// The values are sent to the control as plain integers and must keep these exact numbers.
    /// </summary>
    public enum enumMarqueeFrame {
        
        /// <summary>
        /// None is 0 and is the enum's default, so an enumMarqueeFrame variable that was never
        /// assigned asks for no frame.
        /// </summary>
        None = 0,
        
        FrameLightIndent = 1,
        
        FrameHeavyIndent = 2,
        
        /// <summary>
        /// FrameIndent (3) sits between the heavy indent (2) and the heavy outdent (4), so the
        /// numbers do not run from light to heavy. Keep each name tied to its own value and do not
        /// sort by meaning.
        /// </summary>
        FrameIndent = 3,
        
        FrameHeavyOutdent = 4,
        
        /// <summary>
        /// FrameShadow is 5, the highest named style.
        /// </summary>
        FrameShadow = 5,
    }
    
    /// <summary>
    /// CoClass lets callers write "new PVMarquee()" and get an instance of PVMarqueeClass, which is
    /// created through COM.
    /// </summary>
    [System.Runtime.InteropServices.CoClassAttribute(typeof(PVMarqueeClass))]
    public interface PVMarquee : _DPVMarquee {
    }
    
    /// <summary>
    /// ComImport declares that this class lives in COM, so new PVMarqueeClass() asks COM to create
    /// an object using the class GUID below and throws a COMException if that class is not
    /// registered. The source-interfaces string is a null-separated list ended by an extra null,
    /// and its single entry, _DPVMarqueeEvents, is the event interface the control fires.
    /// FCanCreate, FLicensed and FControl describe a creatable, licensed control.
    /// ClassInterfaceType.None means the runtime adds no class interface, so only the listed
    /// interfaces are exposed.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("PVMarqueeLib._DPVMarqueeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.GuidAttribute("EDF439C3-99E5-11CF-AFF3-004005100200")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class PVMarqueeClass : _DPVMarquee, PVMarquee, _DPVMarqueeEvents_Event {
        /// <summary>
        /// Extern members with InternalCall have no managed body. The runtime routes each call
        /// through COM to the control, so this class only works as a wrapper over a created COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// 500 is the control's own dispatch ID for this method. Like every member here, it is
        /// found by that number when it is called, so the number, not the method name or its
        /// position, must match the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(500)]
        public virtual extern void PropWindow();
        
        /// <summary>
        /// -501 is the standard OLE dispatch ID for the stock back color property. The color is a
        /// 32-bit unsigned value whose encoding the control defines; nothing here checks it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        public virtual extern uint BackColor {
            // Each accessor is a separate InternalCall stub. The getter and the setter become
            // separate COM property-get and property-put calls on the same dispatch ID.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// -513 is the standard dispatch ID for the stock foreground color, and it uses the same
        /// 32-bit unsigned encoding as BackColor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-513)]
        public virtual extern uint ForeColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// -517 is the standard dispatch ID for the stock text property. The string is marshaled on
        /// each get or set, so every read is a fresh call to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-517)]
        public virtual extern string Text {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// -512 is the standard dispatch ID for the stock font. The value is a stdole.StdFont COM
        /// object, so the caller assigns a font object, not a name or a point size.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        public virtual extern stdole.StdFont Font {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A read gives back the control's integer cast to enumMarqueeScrollDirection, so a value
        /// that the enum does not name comes back as a bare number such as 5, not as an error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern enumMarqueeScrollDirection Direction {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// short limits the value to -32768 through 32767. Assigning from an int needs an explicit
        /// cast, and an int variable that holds 40000, cast to short in an unchecked context, wraps
        /// to -25536 before the control sees it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern short TickIncrement {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes one of the enumMarqueeFrame codes. The dispatch ID 3 here is unrelated to the
        /// frame value 3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern enumMarqueeFrame Frame {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TickTime is also a 16-bit short, so it has the same range and casting rules as
        /// TickIncrement.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern short TickTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string NextDisplayString {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Picture1 to Picture3 use IDs 8 to 10, while Picture4 to Picture9 use 14 to 19. An ID
        /// therefore can't be derived from the number in the name: Picture4 is 14, not 11.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern stdole.StdPicture Picture1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern stdole.StdPicture Picture2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern stdole.StdPicture Picture3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Justification is declared after the pictures but carries ID 6, below theirs. Because
        /// members are matched by dispatch ID, declaration order has no effect on which control
        /// member is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern enumMarqueeTextJustification Justification {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Heading1 to Heading3 take IDs 11 to 13, and Heading4 and Heading5 take 20 and 21. This
        /// is a second gap, so no heading's ID can be computed from its number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern stdole.StdFont Heading1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern stdole.StdFont Heading2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern stdole.StdFont Heading3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern stdole.StdPicture Picture4 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern stdole.StdPicture Picture5 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern stdole.StdPicture Picture6 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern stdole.StdPicture Picture7 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern stdole.StdPicture Picture8 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern stdole.StdPicture Picture9 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// -515 is the standard dispatch ID for the stock window handle property. The handle is
        /// typed here as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-515)]
        public virtual extern int hWnd {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Redraw is a bool. On each get or set the interop layer converts it to and from the COM
        /// boolean type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern bool Redraw {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern stdole.StdFont Heading4 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern stdole.StdFont Heading5 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// 22 is the highest custom ID on the class. Any member added here must use the ID that the
        /// control itself defines, not simply the next free number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern bool FreezeMarquee {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The event accessors are plain methods, not C# events, so code subscribes by calling
        /// add_FinishedDisplay(handler) and unsubscribes by calling
        /// remove_FinishedDisplay(handler). The += operator does not compile against these
        /// declarations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_FinishedDisplay(_DPVMarqueeEvents_FinishedDisplayEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_FinishedDisplay(_DPVMarqueeEvents_FinishedDisplayEventHandler eventSink);
        
        /// <summary>
        /// The mouse handlers receive Button, Shift and the pixel coordinates x and y exactly as
        /// the control reports them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseUp(_DPVMarqueeEvents_MouseUpEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseUp(_DPVMarqueeEvents_MouseUpEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseMove(_DPVMarqueeEvents_MouseMoveEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseMove(_DPVMarqueeEvents_MouseMoveEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseDown(_DPVMarqueeEvents_MouseDownEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseDown(_DPVMarqueeEvents_MouseDownEventHandler eventSink);
        
        /// <summary>
        /// DblClick and Click pass no arguments, so their handlers take none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_DblClick(_DPVMarqueeEvents_DblClickEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_DblClick(_DPVMarqueeEvents_DblClickEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void add_Click(_DPVMarqueeEvents_ClickEventHandler eventSink);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void remove_Click(_DPVMarqueeEvents_ClickEventHandler eventSink);
    }
    
    /// <summary>
    /// FHidden keeps this interface out of normal browsing. Callers are meant to use PVMarquee
    /// instead.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("EDF439C1-99E5-11CF-AFF3-004005100200")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPVMarquee {
        /// <summary>
        /// -552 is the standard dispatch ID for the stock about-box method. Because this interface
        /// is IDispatch-based, the runtime calls each member through IDispatch by its ID, so
        /// reordering members has no effect but changing an ID breaks the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
        
        /// <summary>
        /// PreserveSig keeps the declared void signature as it is, instead of rewriting it around a
        /// returned status code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(500)]
        void PropWindow();
        
        /// <summary>
        /// PVMarqueeClass implements this interface, and each ID here equals the one on the
        /// matching class member; both describe the same control member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        uint BackColor { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(-513)]
        uint ForeColor { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(-517)]
        string Text { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        stdole.StdFont Font { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        enumMarqueeScrollDirection Direction { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        short TickIncrement { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        enumMarqueeFrame Frame { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        short TickTime { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string NextDisplayString { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        stdole.StdPicture Picture1 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        stdole.StdPicture Picture2 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        stdole.StdPicture Picture3 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        enumMarqueeTextJustification Justification { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        stdole.StdFont Heading1 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        stdole.StdFont Heading2 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        stdole.StdFont Heading3 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        stdole.StdPicture Picture4 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        stdole.StdPicture Picture5 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        stdole.StdPicture Picture6 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        stdole.StdPicture Picture7 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        stdole.StdPicture Picture8 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        stdole.StdPicture Picture9 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(-515)]
        int hWnd { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool Redraw { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        stdole.StdFont Heading4 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        stdole.StdFont Heading5 { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        bool FreezeMarquee { get; set; }
    }
    
    /// <summary>
    /// This is the outgoing interface: the control calls it and a managed sink implements it. It is
    /// dispatch-only, so the control fires each event by dispatch ID, and only those IDs, not the
    /// method names, link an event to its sink method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("EDF439C2-99E5-11CF-AFF3-004005100200")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPVMarqueeEvents {
        /// <summary>
        /// -600, -601, -605, -606 and -607 are the standard dispatch IDs for the stock click,
        /// double-click and mouse events. The control raises events by these IDs, so they must not
        /// change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-600)]
        void Click();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-601)]
        void DblClick();
        
        /// <summary>
        /// x and y carry the OLE pixel-coordinate aliases, which record their meaning in type
        /// information while they marshal as plain 32-bit ints. Button and Shift are 16-bit codes
        /// passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-605)]
        void MouseDown(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-606)]
        void MouseMove(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        void MouseUp(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        /// <summary>
        /// This is the control's own event, so it has a custom dispatch ID rather than a stock one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void FinishedDisplay();
    }
    
    /// <summary>
    /// The event side of the control for callers of PVMarqueeClass: each add_/remove_ call is routed
    /// to _DPVMarqueeEvents_EventProvider, which advises one sink helper per handler.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DPVMarqueeEvents), typeof(_DPVMarqueeEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _DPVMarqueeEvents_Event {
        /// <summary>
        /// Each event has an add_ and remove_ pair, six pairs in all, one for each of the six
        /// methods of _DPVMarqueeEvents.
        /// </summary>
        void add_FinishedDisplay(_DPVMarqueeEvents_FinishedDisplayEventHandler eventSink);
        
        void remove_FinishedDisplay(_DPVMarqueeEvents_FinishedDisplayEventHandler eventSink);
        
        void add_MouseUp(_DPVMarqueeEvents_MouseUpEventHandler eventSink);
        
        void remove_MouseUp(_DPVMarqueeEvents_MouseUpEventHandler eventSink);
        
        void add_MouseMove(_DPVMarqueeEvents_MouseMoveEventHandler eventSink);
        
        void remove_MouseMove(_DPVMarqueeEvents_MouseMoveEventHandler eventSink);
        
        void add_MouseDown(_DPVMarqueeEvents_MouseDownEventHandler eventSink);
        
        void remove_MouseDown(_DPVMarqueeEvents_MouseDownEventHandler eventSink);
        
        void add_DblClick(_DPVMarqueeEvents_DblClickEventHandler eventSink);
        
        void remove_DblClick(_DPVMarqueeEvents_DblClickEventHandler eventSink);
        
        void add_Click(_DPVMarqueeEvents_ClickEventHandler eventSink);
        
        void remove_Click(_DPVMarqueeEvents_ClickEventHandler eventSink);
    }
    
    /// <summary>
    /// The sink receives events from COM and forwards them to the attached managed delegates. With
    /// ClassInterfaceType.None, COM sees only the _DPVMarqueeEvents interface on it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    internal sealed class _DPVMarqueeEvents_SinkHelper : _DPVMarqueeEvents {
        
        /// <summary>
        /// Each delegate field is public, so other code in this assembly can set and clear it
        /// directly. A field left null means that event is dropped when the control fires it.
        /// </summary>
        public _DPVMarqueeEvents_FinishedDisplayEventHandler m_FinishedDisplayDelegate;
        
        public _DPVMarqueeEvents_MouseUpEventHandler m_MouseUpDelegate;
        
        public _DPVMarqueeEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        public _DPVMarqueeEvents_MouseDownEventHandler m_MouseDownDelegate;
        
        public _DPVMarqueeEvents_DblClickEventHandler m_DblClickDelegate;
        
        public _DPVMarqueeEvents_ClickEventHandler m_ClickDelegate;
        
        /// <summary>
        /// m_dwCookie holds the connection-point cookie needed to disconnect the sink later. Zero
        /// means the sink is not connected.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A new sink starts with cookie 0, meaning not connected, and all six delegates null, so
        /// it ignores every event until a delegate is set.
        /// </summary>
        internal _DPVMarqueeEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_FinishedDisplayDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ClickDelegate = null;
        }

        /// <summary>
        /// Each event method checks for null because a delegate is set only for events that have
        /// subscribers. Without the check, an event with no handler would throw into the COM
        /// caller.
        /// </summary>
        public void FinishedDisplay() {
            if ((this.m_FinishedDisplayDelegate != null)) {
                this.m_FinishedDisplayDelegate();
            }
        }
        
        /// <summary>
        /// Passes the four arguments on in the same order and types. An exception thrown by the
        /// handler is not caught here, so it leaves through the COM call that raised the event.
        /// </summary>
        public void MouseUp(short Button, short Shift, int x, int y) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(Button, Shift, x, y);
            }
        }
        
        /// <summary>
        /// Works the same way as MouseUp, but fires once for each move the control reports, so a
        /// slow handler here runs many times.
        /// </summary>
        public void MouseMove(short Button, short Shift, int x, int y) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(Button, Shift, x, y);
            }
        }
        
        public void MouseDown(short Button, short Shift, int x, int y) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(Button, Shift, x, y);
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
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types from being exposed to COM. They are used only
    /// on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_FinishedDisplayEventHandler();
    
    /// <summary>
    /// This signature mirrors _DPVMarqueeEvents.MouseUp so that the sink can pass its arguments
    /// straight through. Changing either one without the other breaks the forwarding call in the
    /// sink.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_MouseUpEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_MouseMoveEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_MouseDownEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// DblClick and Click take no parameters, matching their event methods on _DPVMarqueeEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_DblClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_ClickEventHandler();
}
