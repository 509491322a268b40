namespace PVMarqueeLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The numeric values are passed straight to the control. Do not renumber or reorder these
    /// members.
    /// </summary>
    public enum enumMarqueeScrollDirection {
        
        RightToLeft = 0,
        
        LeftToRight = 1,
        
        TopToBottom = 2,
        
        BottomToTop = 3,
    }
    
    /// <summary>
    /// The values must match the control's own numbering. Each member covers both layouts, so
    /// LeftOrTop means left for horizontal scrolling and top for vertical scrolling.
    /// </summary>
    public enum enumMarqueeTextJustification {
        
        LeftOrTop = 0,
        
        Centered = 1,
        
        RightOrBottom = 2,
    }
    
    /// <summary>
    /// The values are sent to the control as plain integers and must keep these exact numbers.
    /// </summary>
    public enum enumMarqueeFrame {
        
        None = 0,
        
        FrameLightIndent = 1,
        
        FrameHeavyIndent = 2,
        
        FrameIndent = 3,
        
        FrameHeavyOutdent = 4,
        
        FrameShadow = 5,
    }
    
    /// <summary>
    /// CoClass lets callers write "new PVMarquee()" and get an instance of PVMarqueeClass, which is
    /// created through COM.
    /// </summary>
    [System.Runtime.InteropServices.CoClassAttribute(typeof(PVMarqueeClass))]
    public interface PVMarquee : _DPVMarquee {
    }
    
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
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(500)]
        public virtual extern void PropWindow();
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
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(500)]
        void PropWindow();
    }
    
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
    /// The sink receives events from COM and forwards them to the attached managed delegates. With
    /// ClassInterfaceType.None, COM sees only the _DPVMarqueeEvents interface on it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    internal sealed class _DPVMarqueeEvents_SinkHelper : _DPVMarqueeEvents {
        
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
        
        public void MouseUp(short Button, short Shift, int x, int y) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(Button, Shift, x, y);
            }
        }
        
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
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_MouseUpEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_MouseMoveEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_MouseDownEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_DblClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPVMarqueeEvents_ClickEventHandler();
}
