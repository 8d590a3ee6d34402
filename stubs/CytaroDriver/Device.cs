// Stand-in for a Cytaro display card behind the driver (see Driver.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DalbeRix;

namespace CytaroDriver
{
    /// <summary>
    /// A card, once SetDescriptor has bound it. What it is set to is kept per card for the life
    /// of the process, and each change prints one line: the card, what changed, the value.
    /// </summary>
    public class Device : IDDCytaroDevice
    {
        class State
        {
            public byte Brightness = 255;
            public byte DisplayGroup;
            public bool DisplayPower;
            public bool Backlight;
        }

        static readonly Dictionary<int, State> states = new Dictionary<int, State>();

        Descriptor card;
        State state;
        bool open;

        public void SetDescriptor(object pIDDCytaroDescriptor)
        {
            card = (Descriptor)pIDDCytaroDescriptor;
            lock (states)
            {
                if (!states.TryGetValue(card.Number, out state))
                {
                    states[card.Number] = state = new State();
                }
            }
        }

        public new DDCytaroType GetType() { return card.Type; }
        public string GetTypeString() { return "Cytaro" + card.Type.ToString().Substring("DDCytaroType".Length); }
        public string GetIPAddressHuman() { return card.Address; }
        public byte GetBrightness(bool storedDefault) { return state.Brightness; }
        public byte GetDisplayGroup() { return state.DisplayGroup; }
        public void Open() { open = true; }
        public void Close() { open = false; }

        /// <summary>
        /// The oldest firmware the driver serves, by type: the panel names these when a card is
        /// refused.
        /// </summary>
        static readonly Dictionary<DDCytaroType, Version> oldest = new Dictionary<DDCytaroType, Version>
        {
            { DDCytaroType.DDCytaroTypeUSB, new Version(5, 0) },
            { DDCytaroType.DDCytaroTypeNET, new Version(2, 0) },
            { DDCytaroType.DDCytaroTypeMEDIA, new Version(1, 2) },
        };

        public void GetFirmwareVersion(out ushort major, out ushort minor, out ushort micro, out ushort nano)
        {
            Version needed;
            if (oldest.TryGetValue(card.Type, out needed) && new Version(card.Firmware[0], card.Firmware[1]) < needed)
            {
                throw new NotSupportedException(card.Name + ": firmware older than " + needed);
            }
            major = card.Firmware[0];
            minor = card.Firmware[1];
            micro = card.Firmware[2];
            nano = card.Firmware[3];
        }

        /// <summary>
        /// The driver's version is this stand-in's own.
        /// </summary>
        public void GetDriverVersion(out ushort major, out ushort minor, out ushort micro, out ushort nano)
        {
            Version version = typeof(Device).Assembly.GetName().Version;
            major = (ushort)version.Major;
            minor = (ushort)version.Minor;
            micro = (ushort)version.Build;
            nano = (ushort)version.Revision;
        }

        public void SetBrightness(byte SetBrightness, DDCytaroStorageLocation storageLocation)
        {
            Changed("brightness", SetBrightness);
            state.Brightness = SetBrightness;
        }

        public void SetDisplayPower(bool powerOn)
        {
            Changed("display power", powerOn);
            state.DisplayPower = powerOn;
        }

        public void SetDisplayGroup(byte displayGroup)
        {
            Changed("display group", displayGroup);
            state.DisplayGroup = displayGroup;
        }

        public void SetBacklight(bool backlightOn)
        {
            Changed("backlight", backlightOn);
            state.Backlight = backlightOn;
        }

        /// <summary>
        /// Shows the RGB565 words (red in the top 5 bits) as the card's picture, cardN.png beside
        /// the card list, and returns the bytes written.
        /// </summary>
        public uint Write(object data, int len)
        {
            string file = Path.Combine(card.Folder, card.Name + ".png");
            uint written = SavePicture((ushort[])data, len, file);
            Changed("picture", file);
            return written;
        }

        /// <summary>
        /// Stores the logo as cardN-bootlogo.png beside the card list.
        /// </summary>
        public void SetCustomerBootlogo(object data, uint len, bool useCustomerBootlogo, bool showPermanent, DDCytaroPixelFormat pixelFormat, DDCytaroImageCompression imageCompression)
        {
            if (pixelFormat != DDCytaroPixelFormat.DDCytaroPixelFormatRGB565LE || imageCompression != DDCytaroImageCompression.DDCytaroImageCompressionNone)
            {
                throw new ArgumentException("a boot logo is uncompressed RGB565LE");
            }
            string file = Path.Combine(card.Folder, card.Name + "-bootlogo.png");
            SavePicture((ushort[])data, (int)len, file);
            Changed("boot logo", file + " custom " + useCustomerBootlogo + " permanent " + showPermanent);
        }

        /// <summary>
        /// A card takes changes only while it is open.
        /// </summary>
        void Changed(string what, object value)
        {
            if (!open)
            {
                throw new InvalidOperationException(card.Name + " is not open");
            }
            Console.WriteLine("{0}: {1} {2}", card.Name, what, value);
        }

        uint SavePicture(ushort[] words, int len, string file)
        {
            int pixels = Math.Min(Math.Min(len / 2, words.Length), card.GetPixels());
            using (Bitmap picture = new Bitmap(card.Columns, card.Lines))
            {
                for (int i = 0; i < pixels; i++)
                {
                    int word = words[i];
                    picture.SetPixel(i % card.Columns, i / card.Columns,
                                     Color.FromArgb((word >> 11) * 255 / 31, ((word >> 5) & 0x3F) * 255 / 63, (word & 0x1F) * 255 / 31));
                }
                picture.Save(file, ImageFormat.Png);
            }
            return (uint)pixels * 2;
        }

        public bool IsOpen() { throw new NotImplementedException(); }
        public DDCytaroError GetError() { throw new NotImplementedException(); }
        public void ClearError() { throw new NotImplementedException(); }
        public string GetErrorString(bool messageOnly) { throw new NotImplementedException(); }
        public int GetLines() { throw new NotImplementedException(); }
        public int GetColumns() { throw new NotImplementedException(); }
        public int GetPixels() { throw new NotImplementedException(); }
        public bool HasTouchScreen() { throw new NotImplementedException(); }
        public bool GetDisplayPower() { throw new NotImplementedException(); }
        public bool GetBacklight() { throw new NotImplementedException(); }
        public void ResetBrightness() { throw new NotImplementedException(); }
        public void SetSuspendMode(bool suspendModeOn) { throw new NotImplementedException(); }
        public bool GetSuspendMode() { throw new NotImplementedException(); }
        public object GetDisplayId() { throw new NotImplementedException(); }
        public bool GetAutoSwapImage() { throw new NotImplementedException(); }
        public void SetAutoSwapImage(bool autoSwap) { throw new NotImplementedException(); }
        public void SwapImage() { throw new NotImplementedException(); }
        public bool IsSwapBusy() { throw new NotImplementedException(); }
        public string GetClientName() { throw new NotImplementedException(); }
        public void SetClientName(string clientName) { throw new NotImplementedException(); }
        public string GetDescription() { throw new NotImplementedException(); }
        public void SetDescription(string description) { throw new NotImplementedException(); }
        public object GetIPAddressBinary() { throw new NotImplementedException(); }
        public void SetDefaultTimeout(int defaultTimeout) { throw new NotImplementedException(); }
        public int GetDefaultTimeout() { throw new NotImplementedException(); }
        public object GetCustomerData() { throw new NotImplementedException(); }
        public void SetCustomerData(object customerData) { throw new NotImplementedException(); }
        public DDCytaroXferMode XferGetMode() { throw new NotImplementedException(); }
        public void XferSetMode(DDCytaroXferMode xferMode) { throw new NotImplementedException(); }
        public ushort XferGetPort() { throw new NotImplementedException(); }
        public ushort XferGetTimeout() { throw new NotImplementedException(); }
        public void XferSetTimeout(ushort timeout) { throw new NotImplementedException(); }
        public int XferGetChunkSize() { throw new NotImplementedException(); }
        public void XferSetChunkSize(int chunkSize) { throw new NotImplementedException(); }
        public void XferSendMovie(string filePath) { throw new NotImplementedException(); }
        public void SetTouchCalibration(double xScaleFactor, double yScaleFactor, double xyScaleFactor, double yxScaleFactor, short xOffset, short yOffset, byte swapXy, byte filterDepth, ushort pressureThreshold, int storageLocation) { throw new NotImplementedException(); }
        public void ResetTouchCalibration() { throw new NotImplementedException(); }
        public void GetTouchCalibration(bool storedDefault, out double xScaleFactor, out double yScaleFactor, out double xyScaleFactor, out double yxScaleFactor, out short xOffset, out short yOffset, out byte swapXy, out byte filterDepth, out ushort pressureThreshold) { throw new NotImplementedException(); }
        public void SetTouch(bool touchEventOn) { throw new NotImplementedException(); }
        public void SetXfer(bool xferEventOn) { throw new NotImplementedException(); }
        public void GetSystemTime(out uint second, out uint minute, out uint hour, out uint day, out uint month, out uint year) { throw new NotImplementedException(); }
        public void SetSystemTime(uint second, uint minute, uint hour, uint day, uint month, uint year, DDCytaroModeTimeInfo mode) { throw new NotImplementedException(); }
        public void SetPanelPower(bool powerOn) { throw new NotImplementedException(); }
        public DDCytaroPanelPowerState GetPanelPower() { throw new NotImplementedException(); }
        public string GetConfigurationIdString() { throw new NotImplementedException(); }
    }
}
