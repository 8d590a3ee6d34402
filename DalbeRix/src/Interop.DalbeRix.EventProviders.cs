/*
 * Bridges COM connection-point events to .NET delegates. Each provider wraps an object cast to
 * IConnectionPointContainer and, on the first handler added, looks up one connection point by a
 * fixed interface ID. Every add creates a new sink helper, registers it with Advise, stores the
 * returned cookie and the delegate on that helper, and appends it to a shared list. Remove finds
 * the first helper holding an equal delegate and unregisters it by its cookie. When that was the
 * last helper, remove releases the connection point and clears the list, so the next add looks it
 * up again. Add and remove calls lock on the provider instance, so they run one at a time per
 * provider.
 */
namespace DalbeRix {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;

    internal sealed partial class _IDDCytaroDeviceEvents_EventProvider : _IDDCytaroDeviceEvents_Event, IDisposable {
        //The IConnectionPointContainer interface is implemented by the source object at run time
        private IConnectionPointContainer m_ConnectionPointContainer;
        //ArrayList: to keep track of the event sinks connected to the source.
        private ArrayList m_aEventSinkHelpers;
        //Connection point of the outgoing interface. This provider will service events that use this interface.
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs lazily from the first add, or the first add after the last remove tore things down.
        /// The connection point and a fresh empty list are set together, so a non-null
        /// m_ConnectionPoint means there is a list to add to.
        /// </summary>
        private void Init() {
            // find the connection point
            IConnectionPoint tempConnectionPoint = null;
            // Interface ID of the outgoing event interface whose connection point is requested.
            // The one connection point serves both events of this provider.
            Guid tmpGuid = new Guid(new byte[]{0xc, 0xee, 0xdf, 0xbd, 0xdd, 0x5d, 0xdb, 0x4d, 0x9d, 0xd2, 0xdd, 0xb6, 0x28, 0x28, 0xdd, 0x5b});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;

            // create the list the event sink helpers.
            m_aEventSinkHelpers = new ArrayList();
        }

        //Members of the _IDDCytaroDeviceEvents Interface
        public void add_TouchOccured(_IDDCytaroDeviceEvents_TouchOccuredEventHandler TouchOccuredDelegate) {
            // Locks on the provider itself, so every add and remove of both events shares this
            // lock. The lock also guards the lazy Init and the teardown in remove.
            Monitor.Enter(this);

            try {
                // Null before the first add and again after the last helper is removed.
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // create a new event sink helper to add to the event helper chain.
                _IDDCytaroDeviceEvents_SinkHelper aEventSinkHelper = new _IDDCytaroDeviceEvents_SinkHelper();
                int Cookie = 0;
                // Each subscription gets its own helper and Advise cookie, so adding the same
                // delegate twice creates two registrations that must each be removed. If Advise
                // throws, the helper is never added to the list, and the finally still releases
                // the lock.
                m_ConnectionPoint.Advise(aEventSinkHelper, out Cookie);
                aEventSinkHelper.m_dwCookie = Cookie;
                aEventSinkHelper.m_TouchOccuredDelegate = TouchOccuredDelegate;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose TouchOccured delegate equals the argument. Helpers
        /// created for XferOccured have this field null and are skipped. A delegate that was never
        /// added is silently ignored.
        /// </summary>
        public void remove_TouchOccured(_IDDCytaroDeviceEvents_TouchOccuredEventHandler TouchOccuredDelegate) {
            Monitor.Enter(this);

            try {
                if (m_aEventSinkHelpers != null) {
                    int iNumEventSinkHelpers = m_aEventSinkHelpers.Count;
                    // The count is read once before the loop, which holds because the loop breaks
                    // right after the single RemoveAt.
                    for (int i = 0; i < iNumEventSinkHelpers; i++) {
                        _IDDCytaroDeviceEvents_SinkHelper aEventSinkHelper = (_IDDCytaroDeviceEvents_SinkHelper)
                            m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_TouchOccuredDelegate != null && aEventSinkHelper.m_TouchOccuredDelegate.Equals(TouchOccuredDelegate)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // iNumEventSinkHelpers is the count before removal, so 1 means the
                            // list is now empty. For example, one Touch and one Xfer handler give
                            // 2, and the connection point is kept; removing the second one then
                            // sees 1 and tears down. Nulling both fields makes the next add call
                            // Init again.
                            if (iNumEventSinkHelpers <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {

                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same flow as add_TouchOccured, but the helper carries only the XferOccured delegate
        /// while sharing the list and connection point with TouchOccured subscriptions.
        /// </summary>
        public void add_XferOccured(_IDDCytaroDeviceEvents_XferOccuredEventHandler XferOccuredDelegate) {
            Monitor.Enter(this);

            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // create a new event sink helper to add to the event helper chain.
                _IDDCytaroDeviceEvents_SinkHelper aEventSinkHelper = new _IDDCytaroDeviceEvents_SinkHelper();
                int Cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out Cookie);
                aEventSinkHelper.m_dwCookie = Cookie;
                aEventSinkHelper.m_XferOccuredDelegate = XferOccuredDelegate;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_TouchOccured, matching on the XferOccured field. Teardown still depends
        /// on the combined helper count of both events.
        /// </summary>
        public void remove_XferOccured(_IDDCytaroDeviceEvents_XferOccuredEventHandler XferOccuredDelegate) {
            Monitor.Enter(this);

            try {
                if (m_aEventSinkHelpers != null) {
                    int iNumEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iNumEventSinkHelpers; i++) {
                        _IDDCytaroDeviceEvents_SinkHelper aEventSinkHelper = (_IDDCytaroDeviceEvents_SinkHelper)
                            m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_XferOccuredDelegate != null && aEventSinkHelper.m_XferOccuredDelegate.Equals(XferOccuredDelegate)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (iNumEventSinkHelpers <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {

                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; a wrong type throws InvalidCastException here. The connection
        /// point lookup waits for the first add.
        /// </summary>
        public _IDDCytaroDeviceEvents_EventProvider(object container) {
            // get the connection point container object.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
        /// <summary>
        /// Calls Finalize directly, then suppresses finalization so the garbage collector does not
        /// call it a second time.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _IDDCytaroControlEvents_EventProvider : _IDDCytaroControlEvents_Event, IDisposable {
        //The IConnectionPointContainer interface is implemented by the source object at run time
        private IConnectionPointContainer m_ConnectionPointContainer;
        //ArrayList: to keep track of the event sinks connected to the source.
        private ArrayList m_aEventSinkHelpers;
        //Connection point of the outgoing interface. This provider will service events that use this interface.
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lazy lookup as the device provider, using the interface ID of the control event
        /// interface.
        /// </summary>
        private void Init() {
            // find the connection point
            IConnectionPoint tempConnectionPoint = null;
            Guid tmpGuid = new Guid(new byte[]{0x1f, 0x59, 0xd3, 0xbd, 0xd2, 0xd, 0xdb, 0x4d, 0x9d, 0xdf, 0xdd, 0x38, 0xdb, 0x6a, 0xdd, 0x77});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)tempConnectionPoint;

            // create the list the event sink helpers.
            m_aEventSinkHelpers = new ArrayList();
        }

        //Members of the _IDDCytaroControlEvents Interface
        public void add_PnpOccured(_IDDCytaroControlEvents_PnpOccuredEventHandler PnpOccuredDelegate) {
            // Same registration flow as the device provider's adds; here the connection point
            // serves only PnpOccured.
            Monitor.Enter(this);

            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // create a new event sink helper to add to the event helper chain.
                _IDDCytaroControlEvents_SinkHelper aEventSinkHelper = new _IDDCytaroControlEvents_SinkHelper();
                int Cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out Cookie);
                aEventSinkHelper.m_dwCookie = Cookie;
                aEventSinkHelper.m_PnpOccuredDelegate = PnpOccuredDelegate;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// With one event type, the list holds only PnpOccured helpers, so teardown happens when
        /// the last Pnp handler is removed.
        /// </summary>
        public void remove_PnpOccured(_IDDCytaroControlEvents_PnpOccuredEventHandler PnpOccuredDelegate) {
            Monitor.Enter(this);

            try {
                if (m_aEventSinkHelpers != null) {
                    int iNumEventSinkHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iNumEventSinkHelpers; i++) {
                        _IDDCytaroControlEvents_SinkHelper aEventSinkHelper = (_IDDCytaroControlEvents_SinkHelper)
                            m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_PnpOccuredDelegate != null && aEventSinkHelper.m_PnpOccuredDelegate.Equals(PnpOccuredDelegate)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            if (iNumEventSinkHelpers <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {

                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container only; the connection point is found on the first add_PnpOccured.
        /// </summary>
        public _IDDCytaroControlEvents_EventProvider(object container) {
            // get the connection point container object.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
        /// <summary>
        /// Runs Finalize now and suppresses the later finalizer call.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
