#pragma warning disable 1591

namespace DalbeRix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DispInterface _IDDCytaroDeviceEvents_SinkHelper wrapper class
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IDDCytaroDeviceEvents_SinkHelper : _IDDCytaroDeviceEvents
    {

        /// <summary>
        /// The constructor sets this to zero, and neither event method of this class reads it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Public and replaceable at any time; while it is null, TouchOccured events are discarded
        /// rather than queued.
        /// </summary>
        public _IDDCytaroDeviceEvents_TouchOccuredEventHandler m_TouchOccuredDelegate;

        public _IDDCytaroDeviceEvents_XferOccuredEventHandler m_XferOccuredDelegate;

        /// <summary>
        /// Passes all four arguments to the delegate unchanged; with no delegate the call returns
        /// with no effect, so events arriving before a handler is assigned are lost.
        /// </summary>
        public void TouchOccured(ushort a, ushort b, ushort c, short d)
        {
            if ((this.m_TouchOccuredDelegate != null))
            {
                this.m_TouchOccuredDelegate(a, b, c, d);
                return;
            }
            return;
        }

        /// <summary>
        /// Same forwarding rule as TouchOccured: both integers go to the delegate as received, or
        /// nothing happens when it is null.
        /// </summary>
        public void XferOccured(int a, int b)
        {
            if ((this.m_XferOccuredDelegate != null))
            {
                this.m_XferOccuredDelegate(a, b);
                return;
            }
            return;
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink helper; a new one has no
        /// handlers attached.
        /// </summary>
        internal _IDDCytaroDeviceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TouchOccuredDelegate = null;
            this.m_XferOccuredDelegate = null;
        }
    }

    /// <summary>
    /// DispInterface _IDDCytaroControlEvents_SinkHelper wrapper class
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IDDCytaroControlEvents_SinkHelper : _IDDCytaroControlEvents
    {

        public int m_dwCookie;

        /// <summary>
        /// While null, PnpOccured calls from the COM side are ignored.
        /// </summary>
        public _IDDCytaroControlEvents_PnpOccuredEventHandler m_PnpOccuredDelegate;

        /// <summary>
        /// Forwards the single integer argument as received, or returns silently when no delegate
        /// is set.
        /// </summary>
        public void PnpOccured(int a)
        {
            if ((this.m_PnpOccuredDelegate != null))
            {
                this.m_PnpOccuredDelegate(a);
                return;
            }
            return;
        }

        internal _IDDCytaroControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PnpOccuredDelegate = null;
        }
    }

    /// <summary>
    /// COMClass DDCytaroClass wrapper class
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3DD6527C-DDD3-4DD7-BDD5-DD7A6C8FDDE9")]
    [ComImport()]
    [TypeLibType(2)]
    public class DDCytaroClass : IDDCytaro, DDCytaro
    {

        /// <summary>
        /// All four version parts come back through out parameters from one COM call, dispatched by
        /// DispId 1.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSDKVersion(out ushort major, out ushort minor, out ushort micro, out ushort nano);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CountDisplays();
    }

    /// <summary>
    /// CoClass DDCytaroControlClass wrapper class
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3DDB8A39-6DDA-4DD8-9DDD-DDD8B638DDEE")]
    [ComImport()]
    [TypeLibType(2)]
    [ComSourceInterfaces("DalbeRix._IDDCytaroControlEvents\0\0")]
    public class DDCytaroControlClass : IDDCytaroControl, DDCytaroControl, _IDDCytaroControlEvents_Event
    {

        /// <summary>
        /// The result is marshaled as a VARIANT and arrives as a plain object, so callers must
        /// check or cast its runtime type.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object EnumerateAll();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DDCytaroError GetError();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearError();

        /// <summary>
        /// The boolean is passed to the COM object as is, and the returned BSTR is converted to a
        /// managed string.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorString([In()] bool messageOnly);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CountDevices();

        /// <summary>
        /// Passes the flag straight to the COM object; whether PnpOccured fires depends on that
        /// object.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPnp([In()] bool pnpEventsOn);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XferStartup();

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XferCleanup();

        /// <summary>
        /// The add and remove accessors are extern, so subscribing is handled by the runtime's COM
        /// interop through the event source interface named on this class.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IDDCytaroControlEvents_PnpOccuredEventHandler PnpOccured;
    }

    /// <summary>
    /// COMClass DDCytaroDescriptorClass wrapper class
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3DDEA38C-1DD1-4DDB-9DD9-DD98C282DD1C")]
    [ComImport()]
    [TypeLibType(2)]
    public class DDCytaroDescriptorClass : IDDCytaroDescriptor, DDCytaroDescriptor
    {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFirmwareVersion(out ushort major, out ushort minor, out ushort micro, out ushort nano);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool HasTouchScreen();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetLines();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetColumns();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPixels();

        /// <summary>
        /// Returned as a VARIANT converted to object, like EnumerateAll, so the caller must inspect
        /// its runtime type.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDisplayId();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDisplayIdString();

        /// <summary>
        /// This declaration hides object.GetType on this class. Calling GetType through a
        /// DDCytaroDescriptorClass reference returns a DDCytaroType, not a System.Type.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DDCytaroType GetType();

        /// <summary>
        /// The string comes back as a BSTR and is converted to a managed string.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTypeString();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetDisplayGroup();

        /// <summary>
        /// Marshaled as a VARIANT; the object's runtime type is decided by the COM side and must be
        /// checked before use.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCustomerData();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDescription();
    }
}
