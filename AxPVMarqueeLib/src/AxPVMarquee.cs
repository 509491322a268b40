/*
 * Hosts a marquee ActiveX control inside a Windows Forms control and gives .NET code typed access
 * to its properties, methods and events. AxHost creates the control from the CLSID passed in the
 * constructor, after which AttachInterfaces stores its dispatch interface in the ocx field and
 * CreateSink registers an event sink through a connection point; DetachSink later ends that
 * connection. The stock properties (colors, font, text) fall back to the base Control values while
 * ocx is absent, but every other property and method throws InvalidActiveXStateException in that
 * state. Incoming COM events reach subscribers through the internal RaiseOn methods, and the three
 * mouse events carry their arguments in small field-only classes.
 */
namespace AxPVMarqueeLib {
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Collaboration class wrapping 'PVMarqueeLib.PVMarquee'
    /// </summary>
    [System.ComponentModel.DefaultEventAttribute("FinishedDisplay")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{edf439c3-99e5-11cf-aff3-004005100200}")]
    public class AxPVMarquee : AxHost {
        /// <summary>
        /// Typed dispatch interface of the hosted control; it stays null until AttachInterfaces
        /// succeeds, and each member below checks it before calling through.
        /// </summary>
        private PVMarqueeLib._DPVMarquee ocx;
        /// <summary>
        /// Sink object that receives the control's events; it is built in CreateSink with a
        /// reference back to this control and handed to the connection point.
        /// </summary>
        private AxPVMarqueeEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection to the control's event source, created in CreateSink and ended in DetachSink;
        /// it stays null if construction of the sink throws.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Default event of the control per the class attribute; subscribers are invoked only by
        /// RaiseOnFinishedDisplay.
        /// </summary>
        public event System.EventHandler FinishedDisplay;
        
        /// <summary>
        /// Handlers receive a _DPVMarqueeEvents_MouseUpEvent whose fields hold the button, shift, x
        /// and y values exactly as they were passed to its constructor.
        /// </summary>
        public event _DPVMarqueeEvents_MouseUpEventHandler MouseUpEvent;
        
        public event _DPVMarqueeEvents_MouseMoveEventHandler MouseMoveEvent;
        
        public event _DPVMarqueeEvents_MouseDownEventHandler MouseDownEvent;
        
        /// <summary>
        /// Carries no data beyond plain EventArgs; raised by RaiseOnDblClick.
        /// </summary>
        public event System.EventHandler DblClick;
        
        public event System.EventHandler ClickEvent;
        
        /// <summary>
        /// The GUID string passed to AxHost is the same value as the ClsidAttribute above, and
        /// AxHost uses it to create the ActiveX control; the two must match if either is changed.
        /// </summary>
        public AxPVMarquee() : 
                base("edf439c3-99e5-11cf-aff3-004005100200") {
            // Routes AxHost's About box request to AboutBox below, so that request throws
            // InvalidActiveXStateException while ocx is still null.
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// DispId -501 is the standard OLE stock id for BackColor, and the UInt32 alias marks the
        /// COM value as an OLE color rather than a System.Drawing.Color.
        /// </summary>
        [ComAliasNameAttribute("System.UInt32")]
        [DispId(-501)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public override System.Drawing.Color BackColor {
            get {
                // Reads from the control only when it exists and AxHost reports its properties
                // valid; otherwise the value kept by the base Control is returned, so reading is
                // possible before the control is attached.
                if (((this.ocx != null) && this.PropsValid())) {
                    // Converts the OLE color to a Color; an OLE value of 0x0000FF (red in the low
                    // byte) comes back as Color.Red.
                    return AxHost.GetColorFromOleColor(this.ocx.BackColor);
                }
                else {
                    return base.BackColor;
                }
            }
            set {
                // The base value is set first so it is kept even when ocx is null; once ocx exists
                // the same color is pushed into the control, where Color.Blue is sent as the OLE
                // value 0xFF0000.
                base.BackColor = value;
                if ((this.ocx != null)) {
                    this.ocx.BackColor = AxHost.GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// Uses stock id -513 and follows the same read fallback and write-through order as
        /// BackColor.
        /// </summary>
        [ComAliasNameAttribute("System.UInt32")]
        [DispId(-513)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public override System.Drawing.Color ForeColor {
            get {
                if (((this.ocx != null) && this.PropsValid())) {
                    return AxHost.GetColorFromOleColor(this.ocx.ForeColor);
                }
                else {
                    return base.ForeColor;
                }
            }
            set {
                base.ForeColor = value;
                if ((this.ocx != null)) {
                    this.ocx.ForeColor = AxHost.GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// Uses stock id -517; unlike the color and font getters, the getter below checks only that
        /// ocx exists, not PropsValid.
        /// </summary>
        [DispId(-517)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public override string Text {
            get {
                if ((this.ocx != null)) {
                    // With ocx attached, the control's own text is returned even if it differs
                    // from the value last stored in base.Text.
                    return this.ocx.Text;
                }
                else {
                    return base.Text;
                }
            }
            set {
                base.Text = value;
                if ((this.ocx != null)) {
                    this.ocx.Text = value;
                }
            }
        }
        
        /// <summary>
        /// Stock id -512; the COM side stores an OLE font, so values are converted in both
        /// directions.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [ComAliasNameAttribute("stdole.StdFont")]
        [DispId(-512)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font {
            get {
                if (((this.ocx != null) && this.PropsValid())) {
                    // The OLE font from the control is turned into a System.Drawing.Font;
                    // base.Font is used instead while ocx is null or properties are not yet valid.
                    return AxHost.GetFontFromIFont(this.ocx.Font);
                }
                else {
                    return base.Font;
                }
            }
            set {
                base.Font = value;
                if ((this.ocx != null)) {
                    // The Font is converted to an OLE font interface and cast to StdFont, the type
                    // the dispatch interface expects, after base.Font has already been updated.
                    this.ocx.Font = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
                }
            }
        }
        
        /// <summary>
        /// Unlike the stock properties, this and the remaining custom properties have no base
        /// fallback: both get and set throw InvalidActiveXStateException while ocx is null.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual PVMarqueeLib.enumMarqueeScrollDirection Direction {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Direction", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Direction;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Direction", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Direction = value;
            }
        }
        
        /// <summary>
        /// Passed through unchanged as a 16-bit value, so callers must stay within -32768..32767;
        /// an unchecked cast of 40000 to short arrives as -25536.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short TickIncrement {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TickIncrement", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TickIncrement;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TickIncrement", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TickIncrement = value;
            }
        }
        
        [DispId(3)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual PVMarqueeLib.enumMarqueeFrame Frame {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Frame", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Frame;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Frame", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Frame = value;
            }
        }
        
        /// <summary>
        /// Same 16-bit range rule as TickIncrement; no conversion or validation happens here.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short TickTime {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TickTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TickTime;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TickTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TickTime = value;
            }
        }
        
        /// <summary>
        /// The string is handed to the control as is, including null or empty values.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string NextDisplayString {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("NextDisplayString", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NextDisplayString;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("NextDisplayString", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NextDisplayString = value;
            }
        }
        
        /// <summary>
        /// Images cross the COM boundary as OLE pictures, so the getter converts from IPicture and
        /// the setter converts to IPicture and casts to StdPicture.
        /// </summary>
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(8)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture1 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A new Image is produced by the conversion on each read.
                return AxHost.GetPictureFromIPicture(this.ocx.Picture1);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The cast to StdPicture must succeed for the assignment to reach the control; the
                // same pattern is repeated for the other picture properties.
                this.ocx.Picture1 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(9)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture2 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture2);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture2 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(10)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture3 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture3);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture3 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// Enum value from the control's type library, passed through without checks.
        /// </summary>
        [DispId(6)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual PVMarqueeLib.enumMarqueeTextJustification Justification {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Justification", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Justification;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Justification", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Justification = value;
            }
        }
        
        /// <summary>
        /// Same OLE font conversion as Font, but without a base fallback; the ocx check throws
        /// first when the control is absent.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [ComAliasNameAttribute("stdole.StdFont")]
        public virtual System.Drawing.Font Heading1 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetFontFromIFont(this.ocx.Heading1);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Heading1 = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdFont")]
        [DispId(12)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Font Heading2 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetFontFromIFont(this.ocx.Heading2);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Heading2 = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdFont")]
        [DispId(13)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Font Heading3 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetFontFromIFont(this.ocx.Heading3);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Heading3 = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// DispIds for Picture4 through Picture9 run 14 to 19, separate from 8 to 10 used by
        /// Picture1 through Picture3, so each property is bound by its own id, not by its position
        /// in this class.
        /// </summary>
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(14)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture4 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture4", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture4);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture4", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture4 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(15)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture5 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture5", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture5);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture5", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture5 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(16)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture6 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture6", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture6);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture6", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture6 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(17)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture7 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture7", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture7);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture7", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture7 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(18)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture8 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture8", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture8);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture8", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture8 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdPicture")]
        [DispId(19)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual Image Picture9 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture9", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetPictureFromIPicture(this.ocx.Picture9);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture9", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Picture9 = ((stdole.StdPicture)(AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// Uses stock id -515 and is hidden from the property browser; the value is a 32-bit int
        /// passed straight through in both directions.
        /// </summary>
        [ComAliasNameAttribute("System.Int32")]
        [DispId(-515)]
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int hWnd {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.hWnd;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.hWnd = value;
            }
        }
        
        /// <summary>
        /// Boolean flag forwarded to the control with no local state kept here.
        /// </summary>
        [DispId(7)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Redraw {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Redraw", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Redraw;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Redraw", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Redraw = value;
            }
        }
        
        /// <summary>
        /// Heading4 and Heading5 use DispIds 20 and 21, after the picture ids, and convert fonts
        /// like Heading1 through Heading3.
        /// </summary>
        [ComAliasNameAttribute("stdole.StdFont")]
        [DispId(20)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Font Heading4 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading4", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetFontFromIFont(this.ocx.Heading4);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading4", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Heading4 = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
            }
        }
        
        [ComAliasNameAttribute("stdole.StdFont")]
        [DispId(21)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Font Heading5 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading5", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetFontFromIFont(this.ocx.Heading5);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Heading5", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Heading5 = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// Forwarded directly; any effect on scrolling is produced inside the control, not by this
        /// class.
        /// </summary>
        [DispId(22)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool FreezeMarquee {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FreezeMarquee", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FreezeMarquee;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("FreezeMarquee", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FreezeMarquee = value;
            }
        }
        
        /// <summary>
        /// Method calls follow the same rule as the custom properties: with no ocx attached they
        /// throw InvalidActiveXStateException with the MethodInvoke kind.
        /// </summary>
        public virtual void PropWindow() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PropWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PropWindow();
        }
        
        /// <summary>
        /// Also reached through the About box delegate registered in the constructor.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// AxHost override that connects event delivery; it uses ocx, so it depends on
        /// AttachInterfaces having run first.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The sink is given this control so it has a target for raising the .NET events.
                this.eventMulticaster = new AxPVMarqueeEventMulticaster(this);
                // Registers the sink with the control's connection point for the _DPVMarqueeEvents
                // interface; the returned cookie is what DetachSink later disconnects.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PVMarqueeLib._DPVMarqueeEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost override that ends event delivery by disconnecting the cookie stored in
        /// CreateSink.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost override that obtains the hosted control object and stores its typed interface.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // If GetOcx fails or the object does not implement _DPVMarqueeEvents's partner
                // interface _DPVMarquee, the exception is caught, ocx stays null, and the typed
                // members then throw InvalidActiveXStateException.
                this.ocx = ((PVMarqueeLib._DPVMarquee)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can raise the event; it calls subscribers with
        /// the sender and arguments it was given and does nothing when there are none.
        /// </summary>
        internal void RaiseOnFinishedDisplay(object sender, System.EventArgs e) {
            if ((this.FinishedDisplay != null)) {
                this.FinishedDisplay(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the mouse-up argument object through unchanged to every handler subscribed to
        /// MouseUpEvent.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DPVMarqueeEvents_MouseUpEvent e) {
            if ((this.MouseUpEvent != null)) {
                this.MouseUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as RaiseOnMouseUpEvent, for MouseMoveEvent subscribers.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _DPVMarqueeEvents_MouseMoveEvent e) {
            if ((this.MouseMoveEvent != null)) {
                this.MouseMoveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as RaiseOnMouseUpEvent, for MouseDownEvent subscribers.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _DPVMarqueeEvents_MouseDownEvent e) {
            if ((this.MouseDownEvent != null)) {
                this.MouseDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to DblClick subscribers only when at least one is attached.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e) {
            if ((this.DblClick != null)) {
                this.DblClick(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards to ClickEvent subscribers only when at least one is attached.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            if ((this.ClickEvent != null)) {
                this.ClickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    ///Event delegate for MouseUpEvent
    ///</summary>
    public delegate void _DPVMarqueeEvents_MouseUpEventHandler(object sender, _DPVMarqueeEvents_MouseUpEvent e);
    
    /// <summary>
    ///Event delegate for MouseMoveEvent
    ///</summary>
    public delegate void _DPVMarqueeEvents_MouseMoveEventHandler(object sender, _DPVMarqueeEvents_MouseMoveEvent e);
    
    /// <summary>
    ///Event delegate for MouseDownEvent
    ///</summary>
    public delegate void _DPVMarqueeEvents_MouseDownEventHandler(object sender, _DPVMarqueeEvents_MouseDownEvent e);

    /// <summary>
    /// Argument holder for the mouse-up event; its fields are public and writable, so a handler can
    /// change values seen by handlers invoked after it on the same delegate.
    /// </summary>
    public class _DPVMarqueeEvents_MouseUpEvent {
        
        /// <summary>
        /// Button state as a 16-bit value, stored exactly as received.
        /// </summary>
        public short button;
        
        /// <summary>
        /// Shift state as a 16-bit value, stored exactly as received.
        /// </summary>
        public short shift;
        
        /// <summary>
        /// Pointer x position as a 32-bit value; no unit conversion is done here.
        /// </summary>
        public int x;
        
        public int y;
        
        /// <summary>
        /// Copies the four values into the public fields with no validation.
        /// </summary>
        public _DPVMarqueeEvents_MouseUpEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same four-field layout as the mouse-up arguments, used by MouseMoveEvent handlers.
    /// </summary>
    public class _DPVMarqueeEvents_MouseMoveEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        /// <summary>
        /// Copies the values without checks, so a move with x = -5 keeps -5.
        /// </summary>
        public _DPVMarqueeEvents_MouseMoveEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same layout again, used by MouseDownEvent handlers; the three argument classes share no base
    /// type, so a change to one must be repeated in the others.
    /// </summary>
    public class _DPVMarqueeEvents_MouseDownEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        /// <summary>
        /// Copies the four values into the public fields with no validation.
        /// </summary>
        public _DPVMarqueeEvents_MouseDownEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
}
