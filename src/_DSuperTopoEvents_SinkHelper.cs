/*
 * Holds one handler and its connection cookie, and forwards the COM ReadyStateChange call to that
 * handler.
 */
namespace SuperTopoLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DSuperTopoEvents_SinkHelper : _DSuperTopoEvents {
        
        public _DSuperTopoEvents_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;
        
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source. The null check keeps a call that arrives before the handler is
        /// assigned from throwing.
        /// </summary>
        public void ReadyStateChange() {
            if ((this.m_ReadyStateChangeDelegate != null)) {
                this.m_ReadyStateChangeDelegate();
            }
        }
        
        internal _DSuperTopoEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ReadyStateChangeDelegate = null;
        }
    }
}
