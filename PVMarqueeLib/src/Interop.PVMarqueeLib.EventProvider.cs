#pragma warning disable 1591

namespace PVMarqueeLib {
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System;

    /// <summary>
    /// Each attached handler gets its own sink helper, advised separately with its own cookie. All
    /// six events share one connection point and one helper list, so a helper carries the delegate
    /// for exactly one event and leaves the other delegate fields null.
    /// </summary>
    internal sealed class _DPVMarqueeEvents_EventProvider : _DPVMarqueeEvents_Event, IDisposable {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        // if this is null, then we do not have any sinks
        private System.Collections.ArrayList m_aEventSinkHelpers;

        //  connection point for this event interface.
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called lazily from the add methods whenever the connection point is null, and again
        /// after the last handler is removed. A fresh empty list replaces any earlier one.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint tempConnectionPoint = null;

            // Interface ID of the event interface whose connection point is requested from the
            // container.
            Guid tmpGuid = new Guid(0xedf439c2,
                                    0x99e5,0x11cf,
        0xaf,0xf3,0x00,0x40,0x05,0x10,0x02,0x00);

            // get the connection point that supports the interface we need
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid,
                out tempConnectionPoint);

            // A non-null connection point is what marks the provider as initialised. The add
            // methods test only this field, so the list must be created in the same call.
            m_ConnectionPoint = tempConnectionPoint;

            // create an array list where we can cache the active sinks...
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // constructor:
        public _DPVMarqueeEvents_EventProvider(
            object pUnkCP) {
            // The argument must be the component's connection point container. Any other object
            // fails this cast with InvalidCastException at construction rather than at the first
            // add.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)pUnkCP;
        }

        #region Implementation of _DPVMarqueeEvents_Event
        /// <summary>
        /// Adding the same delegate twice advises two sinks. Each needs its own remove call.
        /// </summary>
        public
        void add_FinishedDisplay(
            _DPVMarqueeEvents_FinishedDisplayEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.
            System.Threading.Monitor.Enter(this);
            try {
                // On the first handler, or the first after all were removed, the connection point
                // and the helper list are set up.
                if (null == this.m_ConnectionPoint) {
                    this.Init();
                }
                _DPVMarqueeEvents_SinkHelper sinkHelper = new _DPVMarqueeEvents_SinkHelper();

                int cookie;
                // Advise comes before the helper is recorded. If it throws, the list is left
                // unchanged and nothing remains to unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept so the matching remove can unadvise exactly this sink.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FinishedDisplayDelegate = eventSink;
                // The list keeps the helper reachable and is what the remove methods search by
                // delegate.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If no helper holds an equal delegate, the loop finds nothing and the call has no effect.
        /// </summary>
        public
        void remove_FinishedDisplay(
            _DPVMarqueeEvents_FinishedDisplayEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.

            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_aEventSinkHelpers) return;
                // The count is taken before any removal. A value of 1 afterwards means the removed
                // helper was the only one left.
                int count = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < count; i++) {
                    _DPVMarqueeEvents_SinkHelper sinkHelper = (_DPVMarqueeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Helpers registered for other events have this field null and are skipped.
                    if (null == sinkHelper.m_FinishedDisplayDelegate) continue;
                    // Delegate equality compares target and method, so a separately created
                    // delegate for the same method on the same object also matches.
                    if (sinkHelper.m_FinishedDisplayDelegate.Equals(eventSink)) {
                        // The loop breaks right after this removal, so the shifted indices are
                        // never read. Only the first matching helper is removed.
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Unadvise uses the cookie returned when this helper was advised.
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Other sinks remain, so the connection point and list stay in use.
                        if (1 < count) {
                            break;
                        }
                        // The last sink is gone. Clearing the connection point makes the next add
                        // run Init again.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }

                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
        #region Implementation of _DPVMarqueeEvents_Event
        public
        void add_MouseUp(
            _DPVMarqueeEvents_MouseUpEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.
            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_ConnectionPoint) {
                    this.Init();
                }
                _DPVMarqueeEvents_SinkHelper sinkHelper = new _DPVMarqueeEvents_SinkHelper();

                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseUpDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void remove_MouseUp(
            _DPVMarqueeEvents_MouseUpEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.

            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < count; i++) {
                    _DPVMarqueeEvents_SinkHelper sinkHelper = (_DPVMarqueeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Same rule as for FinishedDisplay: skip helpers for other events, remove only
                    // the first match, and release the connection point when it was the last one.
                    if (null == sinkHelper.m_MouseUpDelegate) continue;
                    if (sinkHelper.m_MouseUpDelegate.Equals(eventSink)) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (1 < count) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }

                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void add_MouseMove(
            _DPVMarqueeEvents_MouseMoveEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.
            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_ConnectionPoint) {
                    this.Init();
                }
                _DPVMarqueeEvents_SinkHelper sinkHelper = new _DPVMarqueeEvents_SinkHelper();

                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseMoveDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void remove_MouseMove(
            _DPVMarqueeEvents_MouseMoveEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.

            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < count; i++) {
                    _DPVMarqueeEvents_SinkHelper sinkHelper = (_DPVMarqueeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Same rule as for FinishedDisplay: skip helpers for other events, remove only
                    // the first match, and release the connection point when it was the last one.
                    if (null == sinkHelper.m_MouseMoveDelegate) continue;
                    if (sinkHelper.m_MouseMoveDelegate.Equals(eventSink)) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (1 < count) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }

                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void add_MouseDown(
            _DPVMarqueeEvents_MouseDownEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.
            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_ConnectionPoint) {
                    this.Init();
                }
                _DPVMarqueeEvents_SinkHelper sinkHelper = new _DPVMarqueeEvents_SinkHelper();

                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseDownDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void remove_MouseDown(
            _DPVMarqueeEvents_MouseDownEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.

            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < count; i++) {
                    _DPVMarqueeEvents_SinkHelper sinkHelper = (_DPVMarqueeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Same rule as for FinishedDisplay: skip helpers for other events, remove only
                    // the first match, and release the connection point when it was the last one.
                    if (null == sinkHelper.m_MouseDownDelegate) continue;
                    if (sinkHelper.m_MouseDownDelegate.Equals(eventSink)) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (1 < count) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }

                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void add_DblClick(
            _DPVMarqueeEvents_DblClickEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.
            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_ConnectionPoint) {
                    this.Init();
                }
                _DPVMarqueeEvents_SinkHelper sinkHelper = new _DPVMarqueeEvents_SinkHelper();

                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DblClickDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void remove_DblClick(
            _DPVMarqueeEvents_DblClickEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.

            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < count; i++) {
                    _DPVMarqueeEvents_SinkHelper sinkHelper = (_DPVMarqueeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Same rule as for FinishedDisplay: skip helpers for other events, remove only
                    // the first match, and release the connection point when it was the last one.
                    if (null == sinkHelper.m_DblClickDelegate) continue;
                    if (sinkHelper.m_DblClickDelegate.Equals(eventSink)) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (1 < count) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }

                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void add_Click(
            _DPVMarqueeEvents_ClickEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.
            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_ConnectionPoint) {
                    this.Init();
                }
                _DPVMarqueeEvents_SinkHelper sinkHelper = new _DPVMarqueeEvents_SinkHelper();

                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ClickDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        public
        void remove_Click(
            _DPVMarqueeEvents_ClickEventHandler eventSink) {
            //Monitor.Enter locks the object passed in, preventing any other threads 
            // from accessing the object. The other threads will block 
            // until the object is released.

            System.Threading.Monitor.Enter(this);
            try {
                if (null == this.m_aEventSinkHelpers) return;
                int count = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < count; i++) {
                    _DPVMarqueeEvents_SinkHelper sinkHelper = (_DPVMarqueeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Same rule as for FinishedDisplay: skip helpers for other events, remove only
                    // the first match, and release the connection point when it was the last one.
                    if (null == sinkHelper.m_ClickDelegate) continue;
                    if (sinkHelper.m_ClickDelegate.Equals(eventSink)) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (1 < count) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }

                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
        }

        #endregion
    }
}

#pragma warning restore 1591
