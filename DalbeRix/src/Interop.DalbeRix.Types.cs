using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DalbeRix {

    /// <summary>
    /// IDDCytaroControl interface
    /// </summary>
    [ComImport()]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("3DD248C8-3DD9-4DD1-BDD2-7A9B57CDD827")]
    [TypeLibType((short)4288)]
    public interface IDDCytaroControl {

        /// <summary>
        /// EnumerateAll method implementation
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object EnumerateAll();
        
        /// <summary>
        /// GetError method implementation
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DDCytaroError GetError();
        
        /// <summary>
        /// ClearError method implementation
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearError();
        
        /// <summary>
        /// GetErrorString method implementation
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorString([In()] bool messageOnly);
        
        /// <summary>
        /// CountDevices method implementation
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CountDevices();
        
        /// <summary>
        /// SetPnp method implementation
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPnp([In()] bool pnpEventsOn);
        
        /// <summary>
        /// XferStartup method implementation
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void XferStartup();
        
        /// <summary>
        /// XferCleanup method implementation
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void XferCleanup();
    }

    /// <summary>
    /// IDDCytaro interface
    /// </summary>
    [ComImport()]
    [ComVisible(true)]
    [Guid("02DD1421-3DD7-4DD2-ADD5-2DD11698DD4B")]
    [TypeLibType((short)4288)]
    public interface IDDCytaro {

        /// <summary>
        /// GetSDKVersion method implementation
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSDKVersion(
            out ushort major,
            out ushort minor,
            out ushort micro,
            out ushort nano);
        
        /// <summary>
        /// CountDisplays method implementation
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CountDisplays();
    }

    /// <summary>
    /// Type DDCytaroError
    /// </summary>
    public enum DDCytaroError : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorNoError
        /// </summary>
        DDCytaroErrorNoError = 0,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorWriteError
        /// </summary>
        DDCytaroErrorWriteError = 1,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorControlError
        /// </summary>
        DDCytaroErrorControlError = 2,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorOpenError
        /// </summary>
        DDCytaroErrorOpenError = 3,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorCloseError
        /// </summary>
        DDCytaroErrorCloseError = 4,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorArgumentError
        /// </summary>
        DDCytaroErrorArgumentError = 5,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorResourceError
        /// </summary>
        DDCytaroErrorResourceError = 6,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorServiceError
        /// </summary>
        DDCytaroErrorServiceError = 7,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorUnspecifiedError
        /// </summary>
        DDCytaroErrorUnspecifiedError = 8,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroErrorTouchError
        /// </summary>
        DDCytaroErrorTouchError = 9
    }
    
    /// <summary>
    /// Type DDCytaroPixelFormat
    /// </summary>
    public enum DDCytaroPixelFormat : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroPixelFormatBGR565
        /// </summary>
        DDCytaroPixelFormatBGR565 = 0,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroPixelFormatBGRX8888
        /// </summary>
        DDCytaroPixelFormatBGRX8888 = 1,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroPixelFormatRGB565LE
        /// </summary>
        DDCytaroPixelFormatRGB565LE = 2
    }
    
    /// <summary>
    /// Type DDCytaroXferMode
    /// </summary>
    public enum DDCytaroXferMode : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroXferActive
        /// </summary>
        DDCytaroXferActive = 0,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroXferPassive
        /// </summary>
        DDCytaroXferPassive = 1
    }
    
    /// <summary>
    /// Type DDCytaroModeTimeInfo
    /// </summary>
    public enum DDCytaroModeTimeInfo : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTimeInfoFull
        /// </summary>
        DDCytaroTimeInfoFull = 0,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTimeInfoTime
        /// </summary>
        DDCytaroTimeInfoTime = 1,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTimeInfoDate
        /// </summary>
        DDCytaroTimeInfoDate = 2
    }
    
    /// <summary>
    /// Type DDCytaroType
    /// </summary>
    public enum DDCytaroType : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypeNone
        /// </summary>
        DDCytaroTypeNone = 0,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypeUSB
        /// </summary>
        DDCytaroTypeUSB = 1,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypeNET
        /// </summary>
        DDCytaroTypeNET = 2,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypeMEDIA
        /// </summary>
        DDCytaroTypeMEDIA = 3,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypeNET_43
        /// </summary>
        DDCytaroTypeNET_43 = 4,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypeISA
        /// </summary>
        DDCytaroTypeISA = 5,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypePCI
        /// </summary>
        DDCytaroTypePCI = 6,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroTypePSL
        /// </summary>
        DDCytaroTypePSL = 7
    }
    
    /// <summary>
    /// Type DDCytaroPanelPowerState
    /// </summary>
    public enum DDCytaroPanelPowerState : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroPanelPowerOff
        /// </summary>
        DDCytaroPanelPowerOff = 0,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroPanelPowerSwitchingOn
        /// </summary>
        DDCytaroPanelPowerSwitchingOn = 1,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroPanelPowerOn
        /// </summary>
        DDCytaroPanelPowerOn = 2,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroPanelPowerSwitchingOff
        /// </summary>
        DDCytaroPanelPowerSwitchingOff = 3
    }
    
    /// <summary>
    /// Type DDCytaroImageCompression
    /// </summary>
    public enum DDCytaroImageCompression : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroImageCompressionNone
        /// </summary>
        DDCytaroImageCompressionNone = 0
    }
    
    /// <summary>
    /// Type DDCytaroStorageLocation
    /// </summary>
    public enum DDCytaroStorageLocation : int
    {
        
        /// <summary>
        /// Enumeration-Value: DDCytaroStorageLocationCurrentValue
        /// </summary>
        DDCytaroStorageLocationCurrentValue = 1,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroStorageLocationStoredDefault
        /// </summary>
        DDCytaroStorageLocationStoredDefault = 2,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroStorageLocationCurrentAndStoredDefault
        /// </summary>
        DDCytaroStorageLocationCurrentAndStoredDefault = 3,
        
        /// <summary>
        /// Enumeration-Value: DDCytaroStorageLocationDevice
        /// </summary>
        DDCytaroStorageLocationDevice = 4
    }

    /// <summary>
    /// IDDCytaroDescriptor interface
    /// </summary>
    [ComImport()]
    [ComVisible(true)]
    [Guid("3DD39FBF-3DD0-4DD5-8DDF-BDDAE9DE74D5")]
    [TypeLibType((short)4288)]
    public interface IDDCytaroDescriptor {

        /// <summary>
        /// GetFirmwareVersion method implementation
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFirmwareVersion(
            out ushort major,
            out ushort minor,
            out ushort micro,
            out ushort nano);
        
        /// <summary>
        /// HasTouchScreen method implementation
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HasTouchScreen();
        
        /// <summary>
        /// GetLines method implementation
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetLines();
        
        /// <summary>
        /// GetColumns method implementation
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetColumns();
        
        /// <summary>
        /// GetPixels method implementation
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPixels();
        
        /// <summary>
        /// GetDisplayId method implementation
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetDisplayId();
        
        /// <summary>
        /// GetDisplayIdString method implementation
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDisplayIdString();
        
        /// <summary>
        /// GetType method implementation
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DDCytaroType GetType();
        
        /// <summary>
        /// GetTypeString method implementation
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTypeString();
        
        /// <summary>
        /// GetDisplayGroup method implementation
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDisplayGroup();
        
        /// <summary>
        /// GetCustomerData method implementation
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCustomerData();
        
        /// <summary>
        /// GetDescription method implementation
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDescription();
    }

    #region DDCytaroDevice _IDDCytaroDeviceEvents_Event 

    /// <summary>
    /// DDCytaroDevice ComClass
    /// </summary>
    [ComImport()]
    [ClassInterface(((short)(0)))]
    [Guid("1DD8B2D0-CDD6-4DDF-BDD3-DD0BB684DD7E")]
    [TypeLibType(((short)(2)))]
    [ComSourceInterfaces(typeof(DalbeRix._IDDCytaroDeviceEvents))]
    public class DDCytaroDeviceClass
            : DalbeRix.IDDCytaroDevice
            , DalbeRix.DDCytaroDevice
            , DalbeRix._IDDCytaroDeviceEvents_Event {

        /// <summary>
        /// IsOpen method implementation
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsOpen();
        
        /// <summary>
        /// Open method implementation
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Open();
        
        /// <summary>
        /// Close method implementation
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// GetError method implementation
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DDCytaroError GetError();
        
        /// <summary>
        /// ClearError method implementation
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearError();
        
        /// <summary>
        /// GetErrorString method implementation
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorString([In()] bool messageOnly);
        
        /// <summary>
        /// Write method implementation
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern uint Write(
            [In()] [MarshalAs(UnmanagedType.Struct)] object data, 
            [In()] int len);
        
        /// <summary>
        /// GetLines method implementation
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetLines();
        
        /// <summary>
        /// GetColumns method implementation
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetColumns();
        
        /// <summary>
        /// GetPixels method implementation
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPixels();
        
        /// <summary>
        /// HasTouchScreen method implementation
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool HasTouchScreen();
        
        /// <summary>
        /// SetDisplayPower method implementation
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDisplayPower([In()] bool powerOn);
        
        /// <summary>
        /// GetDisplayPower method implementation
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDisplayPower();
        
        /// <summary>
        /// SetBacklight method implementation
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBacklight([In()] bool backlightOn);
        
        /// <summary>
        /// GetBacklight method implementation
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBacklight();
        
        /// <summary>
        /// SetBrightness method implementation
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBrightness(
            [In()] byte SetBrightness, 
            [In()] DDCytaroStorageLocation storageLocation);
        
        /// <summary>
        /// ResetBrightness method implementation
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetBrightness();
        
        /// <summary>
        /// GetBrightness method implementation
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern byte GetBrightness([In()] bool storedDefault);
        
        /// <summary>
        /// SetSuspendMode method implementation
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSuspendMode([In()] bool suspendModeOn);
        
        /// <summary>
        /// GetSuspendMode method implementation
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetSuspendMode();
        
        /// <summary>
        /// SetDescriptor method implementation
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDescriptor([In()] [MarshalAs(UnmanagedType.IUnknown)] object pIDDCytaroDescriptor);
        
        /// <summary>
        /// GetDisplayId method implementation
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetDisplayId();
        
        /// <summary>
        /// SetDisplayGroup method implementation
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDisplayGroup([In()] byte displayGroup);
        
        /// <summary>
        /// GetDisplayGroup method implementation
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern byte GetDisplayGroup();
        
        /// <summary>
        /// GetAutoSwapImage method implementation
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetAutoSwapImage();
        
        /// <summary>
        /// SetAutoSwapImage method implementation
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAutoSwapImage([In()] bool autoSwap);
        
        /// <summary>
        /// SwapImage method implementation
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SwapImage();
        
        /// <summary>
        /// IsSwapBusy method implementation
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsSwapBusy();
        
        /// <summary>
        /// GetClientName method implementation
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetClientName();
        
        /// <summary>
        /// SetClientName method implementation
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetClientName([In()] [MarshalAs(UnmanagedType.BStr)] string clientName);
        
        /// <summary>
        /// GetDescription method implementation
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDescription();
        
        /// <summary>
        /// SetDescription method implementation
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDescription([In()] [MarshalAs(UnmanagedType.BStr)] string description);
        
        /// <summary>
        /// GetIPAddressBinary method implementation
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetIPAddressBinary();
        
        /// <summary>
        /// GetIPAddressHuman method implementation
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetIPAddressHuman();
        
        /// <summary>
        /// GetFirmwareVersion method implementation
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFirmwareVersion(
            out ushort major, 
            out ushort minor, 
            out ushort micro, 
            out ushort nano);
        
        /// <summary>
        /// SetDefaultTimeout method implementation
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDefaultTimeout([In()] int defaultTimeout);
        
        /// <summary>
        /// GetDefaultTimeout method implementation
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetDefaultTimeout();
        
        /// <summary>
        /// GetTypeString method implementation
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTypeString();
        
        /// <summary>
        /// GetType method implementation
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DDCytaroType GetType();
        
        /// <summary>
        /// GetDriverVersion method implementation
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDriverVersion(
            out ushort major, 
            out ushort minor, 
            out ushort micro, 
            out ushort nano);
        
        /// <summary>
        /// GetCustomerData method implementation
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCustomerData();
        
        /// <summary>
        /// SetCustomerData method implementation
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCustomerData([In()] [MarshalAs(UnmanagedType.Struct)] object customerData);
        
        /// <summary>
        /// XferGetMode method implementation
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DDCytaroXferMode XferGetMode();
        
        /// <summary>
        /// XferSetMode method implementation
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XferSetMode([In()] DDCytaroXferMode xferMode);
        
        /// <summary>
        /// XferGetPort method implementation
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ushort XferGetPort();
        
        /// <summary>
        /// XferGetTimeout method implementation
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ushort XferGetTimeout();
        
        /// <summary>
        /// XferSetTimeout method implementation
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XferSetTimeout([In()] ushort timeout);
        
        /// <summary>
        /// XferGetChunkSize method implementation
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int XferGetChunkSize();
        
        /// <summary>
        /// XferSetChunkSize method implementation
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XferSetChunkSize([In()] int chunkSize);
        
        /// <summary>
        /// XferSendMovie method implementation
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XferSendMovie([In()] [MarshalAs(UnmanagedType.BStr)] string filePath);
        
        /// <summary>
        /// SetTouchCalibration method implementation
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTouchCalibration(
            [In()] double xScaleFactor, 
            [In()] double yScaleFactor, 
            [In()] double xyScaleFactor, 
            [In()] double yxScaleFactor, 
            [In()] short xOffset, 
            [In()] short yOffset, 
            [In()] byte swapXy, 
            [In()] byte filterDepth, 
            [In()] ushort pressureThreshold, 
            [In()] int storageLocation);
        
        /// <summary>
        /// ResetTouchCalibration method implementation
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetTouchCalibration();
        
        /// <summary>
        /// GetTouchCalibration method implementation
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetTouchCalibration(
            [In()] bool storedDefault, 
            out double xScaleFactor, 
            out double yScaleFactor, 
            out double xyScaleFactor, 
            out double yxScaleFactor, 
            out short xOffset, 
            out short yOffset, 
            out byte swapXy, 
            out byte filterDepth, 
            out ushort pressureThreshold);
        
        /// <summary>
        /// SetTouch method implementation
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTouch([In()] bool touchEventOn);
        
        /// <summary>
        /// SetXfer method implementation
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetXfer([In()] bool xferEventOn);
        
        /// <summary>
        /// GetSystemTime method implementation
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSystemTime(
            out uint second, 
            out uint minute, 
            out uint hour, 
            out uint day, 
            out uint month, 
            out uint year);
        
        /// <summary>
        /// SetSystemTime method implementation
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSystemTime(
            [In()] uint second, 
            [In()] uint minute, 
            [In()] uint hour, 
            [In()] uint day, 
            [In()] uint month, 
            [In()] uint year, 
            [In()] DDCytaroModeTimeInfo mode);
        
        /// <summary>
        /// SetPanelPower method implementation
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPanelPower([In()] bool powerOn);
        
        /// <summary>
        /// GetPanelPower method implementation
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DDCytaroPanelPowerState GetPanelPower();
        
        /// <summary>
        /// GetConfigurationIdString method implementation
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetConfigurationIdString();
        
        /// <summary>
        /// SetCustomerBootlogo method implementation
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCustomerBootlogo(
            [In()] [MarshalAs(UnmanagedType.Struct)] object data, 
            [In()] uint len, 
            [In()] bool useCustomerBootlogo, 
            [In()] bool showPermanent, 
            [In()] DDCytaroPixelFormat pixelFormat, 
            [In()] DDCytaroImageCompression imageCompression);

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IDDCytaroDeviceEvents_TouchOccuredEventHandler TouchOccured;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IDDCytaroDeviceEvents_XferOccuredEventHandler XferOccured;
    }
    #endregion
}
