/*
 * Declares the managed side of a display device's COM interface and of two dispatch-only callback
 * interfaces, so .NET code can call the device through the runtime's COM interop. IDDCytaroDevice
 * has no InterfaceType attribute, so the runtime treats it as dual. Calls bound early go through
 * vtable slots in declaration order, and each DispId gives the dispatch number used for late
 * binding. The two event interfaces are IDispatch-only, so the COM side reaches their methods by
 * DispId alone. Each delegate repeats the parameter list of one event method, so a managed handler
 * receives the same values.
 */
namespace DalbeRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means no method bodies are written here and every call is forwarded to the COM
    /// object. The Guid must equal the interface ID the server answers to, because the runtime asks
    /// the object for exactly that ID when the interface is used.
    /// </summary>
    [ComImport()]
    [Guid("D6DD1A8F-BDD0-4DD2-9DD8-7DDB596ACA66")]
    [TypeLibType(((short)(4288)))]
    public interface IDDCytaroDevice {
        
        /// <summary>
        /// Declaration order fixes the vtable slots of this interface, so inserting, removing or
        /// reordering members shifts every later slot and breaks early-bound calls. DispIds run
        /// from 1 to 61 in the same order as the declarations. Each bool return here crosses COM as
        /// a VARIANT_BOOL by default.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsOpen();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Open();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DDCytaroError GetError();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearError();
        
        /// <summary>
        /// messageOnly is marshalled as a VARIANT_BOOL. The returned BSTR is copied into a managed
        /// string and then freed by the runtime, so callers hold no native memory.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorString([In()] bool messageOnly);
        
        /// <summary>
        /// data is wrapped in a VARIANT, so a managed array reaches the server as a SAFEARRAY. len
        /// is sent as a separate argument and is not derived from data here, so the caller must
        /// keep the two consistent.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint Write([In()] [MarshalAs(UnmanagedType.Struct)] object data, [In()] int len);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetLines();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetColumns();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPixels();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HasTouchScreen();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDisplayPower([In()] bool powerOn);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetDisplayPower();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBacklight([In()] bool backlightOn);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetBacklight();
        
        /// <summary>
        /// The byte keeps the value in the range 0 to 255. storageLocation selects where the
        /// setting is applied, as defined by the DDCytaroStorageLocation enum.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBrightness([In()] byte SetBrightness, [In()] DDCytaroStorageLocation storageLocation);
        
        /// <summary>
        /// Unlike SetBrightness, this takes no storage location.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetBrightness();
        
        /// <summary>
        /// The byte result has the same 0 to 255 range that SetBrightness accepts.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetBrightness([In()] bool storedDefault);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSuspendMode([In()] bool suspendModeOn);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetSuspendMode();
        
        /// <summary>
        /// The argument is handed over as an IUnknown pointer, so it must be a COM object or a
        /// managed object the runtime can expose to COM.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDescriptor([In()] [MarshalAs(UnmanagedType.IUnknown)] object pIDDCytaroDescriptor);
        
        /// <summary>
        /// The VARIANT result is converted by the runtime into a managed object, so the caller
        /// casts it to whatever runtime type it actually holds.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDisplayId();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDisplayGroup([In()] byte displayGroup);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetDisplayGroup();
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetAutoSwapImage();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAutoSwapImage([In()] bool autoSwap);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SwapImage();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSwapBusy();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetClientName();
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetClientName([In()] [MarshalAs(UnmanagedType.BStr)] string clientName);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDescription();
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDescription([In()] [MarshalAs(UnmanagedType.BStr)] string description);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetIPAddressBinary();
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetIPAddressHuman();
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFirmwareVersion(out ushort major, out ushort minor, out ushort micro, out ushort nano);
        
        /// <summary>
        /// This timeout is an int, while XferGetTimeout and XferSetTimeout use a ushort. A value
        /// such as 70000 fits here but needs an explicit conversion, and would wrap, before it
        /// could be passed to XferSetTimeout.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDefaultTimeout([In()] int defaultTimeout);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDefaultTimeout();
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTypeString();
        
        /// <summary>
        /// This member hides object.GetType only when called through an IDDCytaroDevice reference.
        /// Through an object or class reference, the CLR's GetType runs instead.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DDCytaroType GetType();
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDriverVersion(out ushort major, out ushort minor, out ushort micro, out ushort nano);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCustomerData();
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCustomerData([In()] [MarshalAs(UnmanagedType.Struct)] object customerData);
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DDCytaroXferMode XferGetMode();
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void XferSetMode([In()] DDCytaroXferMode xferMode);
        
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ushort XferGetPort();
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ushort XferGetTimeout();
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void XferSetTimeout([In()] ushort timeout);
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int XferGetChunkSize();
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void XferSetChunkSize([In()] int chunkSize);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void XferSendMovie([In()] [MarshalAs(UnmanagedType.BStr)] string filePath);
        
        /// <summary>
        /// The nine calibration values appear in the same order as the out parameters of
        /// GetTouchCalibration, so values read there can be passed back here in the same positions.
        /// storageLocation is a plain int here, not the DDCytaroStorageLocation enum that
        /// SetBrightness takes.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTouchCalibration([In()] double xScaleFactor, [In()] double yScaleFactor, [In()] double xyScaleFactor, [In()] double yxScaleFactor, [In()] short xOffset, [In()] short yOffset, [In()] byte swapXy, [In()] byte filterDepth, [In()] ushort pressureThreshold, [In()] int storageLocation);
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetTouchCalibration();
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTouchCalibration([In()] bool storedDefault, out double xScaleFactor, out double yScaleFactor, out double xyScaleFactor, out double yxScaleFactor, out short xOffset, out short yOffset, out byte swapXy, out byte filterDepth, out ushort pressureThreshold);
        
        /// <summary>
        /// Touch events are raised through _IDDCytaroDeviceEvents only while this is switched on.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTouch([In()] bool touchEventOn);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetXfer([In()] bool xferEventOn);
        
        /// <summary>
        /// The six parts run from the smallest unit to the largest, the same order SetSystemTime
        /// takes. No mode is returned here.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSystemTime(out uint second, out uint minute, out uint hour, out uint day, out uint month, out uint year);
        
        /// <summary>
        /// Each part is passed as a separate unsigned value. mode decides how the driver interprets
        /// them, as defined by DDCytaroModeTimeInfo.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSystemTime([In()] uint second, [In()] uint minute, [In()] uint hour, [In()] uint day, [In()] uint month, [In()] uint year, [In()] DDCytaroModeTimeInfo mode);
        
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPanelPower([In()] bool powerOn);
        
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DDCytaroPanelPowerState GetPanelPower();
        
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConfigurationIdString();
        
        /// <summary>
        /// As with Write, the image data travels as a VARIANT and its length as a separate
        /// argument, here a uint. The two flags and both enums are sent alongside the data in a
        /// single call.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCustomerBootlogo([In()] [MarshalAs(UnmanagedType.Struct)] object data, [In()] uint len, [In()] bool useCustomerBootlogo, [In()] bool showPermanent, [In()] DDCytaroPixelFormat pixelFormat, [In()] DDCytaroImageCompression imageCompression);
    }
    
    /// <summary>
    /// An IDispatch-only callback interface. The COM side invokes PnpOccured by dispatch number 1,
    /// so that DispId must stay unchanged for calls to arrive.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("BDD3591F-0DD2-4DDB-9DDF-DD38DB6ADD77")]
    [TypeLibType(((short)(4096)))]
    public interface _IDDCytaroControlEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PnpOccured([In()] int changeType);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of what the assembly exposes to COM. Its single
    /// int parameter matches PnpOccured, so a handler gets the same changeType value.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDDCytaroControlEvents_PnpOccuredEventHandler([In()] int changeType);
    
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("BDDFEE0C-5DDD-4DDB-9DD2-DDB62828DD5B")]
    [TypeLibType(((short)(4096)))]
    public interface _IDDCytaroDeviceEvents {
        
        /// <summary>
        /// The coordinates and pressure are unsigned 16-bit values, while status is signed. A
        /// handler receives these four values in this exact order.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TouchOccured([In()] ushort x, [In()] ushort y, [In()] ushort pressure, [In()] short status);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void XferOccured([In()] int bytesDone, [In()] int bytesTotal);
    }
    
    /// <summary>
    /// The parameter list matches TouchOccured exactly, including the signed status, so no
    /// conversion is needed between the event and a handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDDCytaroDeviceEvents_TouchOccuredEventHandler([In()] ushort x, [In()] ushort y, [In()] ushort pressure, [In()] short status);
    
    /// <summary>
    /// Both counts are int, matching XferOccured, so a handler sees the same bytesDone and
    /// bytesTotal values the event receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDDCytaroDeviceEvents_XferOccuredEventHandler([In()] int bytesDone, [In()] int bytesTotal);
}
