/*
 * Relays events from the PVMarquee COM control to its Windows Forms wrapper: each callback of the
 * event interface builds an event object and calls the matching Raise method on the AxPVMarquee
 * given to the constructor. That wrapper must be set before callbacks arrive, since every handler
 * dereferences it.
 */
#pragma warning disable 1591

namespace AxPVMarqueeLib
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Event multicaster. Even though there can only be one eventsink to this server object,
    ///one has to use this extra object to support java style AddListener/RemoveListener.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(true)]
    public class AxPVMarqueeEventMulticaster : PVMarqueeLib._DPVMarqueeEvents
    {
        /// <summary>
        /// Wrapper that receives each relayed event and is also passed as its sender.
        /// </summary>
        private AxPVMarquee parent;
        
        public AxPVMarqueeEventMulticaster(AxPVMarquee parent)
        {
            this.parent = parent;
        }
        
        public virtual void FinishedDisplay()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnFinishedDisplay(parent, e);
        }
        
        public virtual void MouseUp(short button, short shift, int x, int y)
        {
            // Button, shift state and coordinates go into the event object unchanged; MouseMove
            // and MouseDown below do the same.
            _DPVMarqueeEvents_MouseUpEvent e = new _DPVMarqueeEvents_MouseUpEvent(button, shift, x, y);
            parent.RaiseOnMouseUpEvent(parent, e);
        }
        
        public virtual void MouseMove(short button, short shift, int x, int y)
        {
            _DPVMarqueeEvents_MouseMoveEvent e = new _DPVMarqueeEvents_MouseMoveEvent(button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
        }
        
        public virtual void MouseDown(short button, short shift, int x, int y)
        {
            _DPVMarqueeEvents_MouseDownEvent e = new _DPVMarqueeEvents_MouseDownEvent(button, shift, x, y);
            parent.RaiseOnMouseDownEvent(parent, e);
        }
        
        /// <summary>
        /// DblClick, Click and FinishedDisplay carry no data, so each passes a fresh empty
        /// EventArgs.
        /// </summary>
        public virtual void DblClick()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDblClick(parent, e);
        }
        
        public virtual void Click()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnClickEvent(parent, e);
        }
    }
}
#pragma warning restore 1591
