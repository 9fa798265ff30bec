/*
 * Connects managed ReadyStateChange handlers to the COM object's outgoing event interface by
 * creating one sink object per handler and advising it on a connection point. The connection point
 * is found lazily on the first add. Each sink keeps its cookie so that remove can unadvise it.
 * When the last sink is removed, or the provider is disposed or finalized, the connection point is
 * released and the state reset, so a later add starts over. Every method that touches the shared
 * fields holds a lock on the provider itself.
 */
namespace SuperTopoLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    
    
    internal sealed class _DSuperTopoEvents_EventProvider : _DSuperTopoEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor, and queried again on every Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler, in add order. It is null until Init, and again
        /// after the last remove or after Cleanup.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no connection; add checks it to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            // The byte array builds the IID of the event interface to look up. Init also replaces
            // the sink list with a fresh empty one, which is correct only because it runs while no
            // sinks are held.
            System.Guid iid = new System.Guid(new byte[16] {24, 44, 156, 107, 223, 103, 23, 64, 133, 217, 24, 206, 69, 179, 237, 30});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_ReadyStateChange(_DSuperTopoEvents_ReadyStateChangeEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DSuperTopoEvents_SinkHelper sinkHelper = new _DSuperTopoEvents_SinkHelper();
                // Advise writes the cookie into the sink's own field, and remove and Cleanup later
                // hand it to Unadvise. The delegate is set only afterwards, so an event raised in
                // between reaches a sink whose null check makes it do nothing.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_ReadyStateChangeDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises the first sink whose delegate equals the handler. A handler added twice has
        /// two sinks, so each remove call detaches only one of them. A handler never added, or a
        /// call after the list was dropped, changes nothing.
        /// </summary>
        public void remove_ReadyStateChange(_DSuperTopoEvents_ReadyStateChangeEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cbSinks = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cbSinks)) {
                        do {
                            _DSuperTopoEvents_SinkHelper sinkHelper = ((_DSuperTopoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_ReadyStateChangeDelegate != null) 
                                        && (sinkHelper.m_ReadyStateChangeDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // cbSinks is the count before RemoveAt, so 1 means the list is now
                                // empty. The connection point is then released and both fields
                                // cleared, and the next add goes through Init again.
                                if ((cbSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < cbSinks));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The explicit interface implementation routes handlers attached through
        /// _DSuperTopoEvents_Event to the same locked add and remove.
        /// </summary>
        event _DSuperTopoEvents_ReadyStateChangeEventHandler _DSuperTopoEvents_Event.ReadyStateChange {
            add {
                this.add_ReadyStateChange(value);
            }
            remove {
                this.remove_ReadyStateChange(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, under the
        /// same lock as add and remove.
        /// </summary>
        private void Cleanup() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    foreach (_DSuperTopoEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Runs Cleanup only when Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~_DSuperTopoEvents_EventProvider() {
            this.Cleanup();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the container does not support
        /// IConnectionPointContainer. No connection-point call happens until the first add.
        /// </summary>
        public _DSuperTopoEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            this.Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }
}
