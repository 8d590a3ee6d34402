/*
 * Declares the COM types through which .NET code creates the driver's objects and subscribes to
 * their events. DDCytaroControl and DDCytaroDevice also inherit an event interface, so handlers
 * can be attached to the object that `new` returns. Each event provider forwards event add and
 * remove to its own add_ and remove_ methods. Its Finalize unadvises every listed sink from the
 * connection point under a lock on the provider, then releases the connection point and drops the
 * sink list.
 */
namespace DalbeRix {
    using System.Runtime.InteropServices;
    using System.Threading;


    /// <summary>
    /// The coclass interfaces. Each carries the Guid of its I-interface, and CoClass makes
    /// `new` on the interface create the class.
    /// </summary>
    [ComImport()]
    [Guid("02DD1421-3DD7-4DD2-ADD5-2DD11698DD4B")]
    [CoClass(typeof(DDCytaroClass))]
    public interface DDCytaro : IDDCytaro {
    }

    /// <summary>
    /// Inheriting _IDDCytaroControlEvents_Event is what lets PnpOccured be subscribed on a
    /// DDCytaroControl variable.
    /// </summary>
    [ComImport()]
    [Guid("3DD248C8-3DD9-4DD1-BDD2-7A9B57CDD827")]
    [CoClass(typeof(DDCytaroControlClass))]
    public interface DDCytaroControl : IDDCytaroControl, _IDDCytaroControlEvents_Event {
    }

    [ComImport()]
    [Guid("3DD39FBF-3DD0-4DD5-8DDF-BDDAE9DE74D5")]
    [CoClass(typeof(DDCytaroDescriptorClass))]
    public interface DDCytaroDescriptor : IDDCytaroDescriptor {
    }

    /// <summary>
    /// Inheriting _IDDCytaroDeviceEvents_Event exposes TouchOccured and XferOccured on a
    /// DDCytaroDevice variable.
    /// </summary>
    [ComImport()]
    [Guid("D6DD1A8F-BDD0-4DD2-9DD8-7DDB596ACA66")]
    [CoClass(typeof(DDCytaroDeviceClass))]
    public interface DDCytaroDevice : IDDCytaroDevice, _IDDCytaroDeviceEvents_Event {
    }

    /// <summary>
    /// The events of the source interfaces. The runtime hands a subscription to the provider
    /// named here, which advises a sink on the source's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IDDCytaroDeviceEvents), typeof(_IDDCytaroDeviceEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(((short)(16)))]
    public interface _IDDCytaroDeviceEvents_Event {

        event _IDDCytaroDeviceEvents_TouchOccuredEventHandler TouchOccured;

        event _IDDCytaroDeviceEvents_XferOccuredEventHandler XferOccured;
    }

    [ComEventInterface(typeof(_IDDCytaroControlEvents), typeof(_IDDCytaroControlEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(((short)(16)))]
    public interface _IDDCytaroControlEvents_Event {

        event _IDDCytaroControlEvents_PnpOccuredEventHandler PnpOccured;
    }

    internal sealed partial class _IDDCytaroDeviceEvents_EventProvider {

        /// <summary>
        /// The explicit implementation hands each handler to add_TouchOccured or
        /// remove_TouchOccured of this same provider.
        /// </summary>
        event _IDDCytaroDeviceEvents_TouchOccuredEventHandler _IDDCytaroDeviceEvents_Event.TouchOccured {
            add { add_TouchOccured(value); }
            remove { remove_TouchOccured(value); }
        }

        event _IDDCytaroDeviceEvents_XferOccuredEventHandler _IDDCytaroDeviceEvents_Event.XferOccured {
            add { add_XferOccured(value); }
            remove { remove_XferOccured(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point.
        /// </summary>
        public void Finalize() {
            // Locking the provider makes teardown exclusive with any other code that locks the
            // same provider.
            Monitor.Enter(this);
            try {
                // A null connection point means there is nothing to tear down, so a second call
                // does nothing.
                if (m_ConnectionPoint != null) {
                    foreach (_IDDCytaroDeviceEvents_SinkHelper aEventSinkHelper in m_aEventSinkHelpers) {
                        // Each sink is removed by the cookie it was advised under.
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Nulling both fields marks the provider as torn down for any later call.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                // The finally releases the lock even when Unadvise or the release throws.
                Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IDDCytaroControlEvents_EventProvider {

        event _IDDCytaroControlEvents_PnpOccuredEventHandler _IDDCytaroControlEvents_Event.PnpOccured {
            add { add_PnpOccured(value); }
            remove { remove_PnpOccured(value); }
        }

        /// <summary>
        /// This is the same teardown as the device provider's, applied to the sinks of PnpOccured.
        /// </summary>
        public void Finalize() {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint != null) {
                    foreach (_IDDCytaroControlEvents_SinkHelper aEventSinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
    }
}
