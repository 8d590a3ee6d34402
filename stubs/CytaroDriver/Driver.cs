// Stand-in for the Cytaro driver and its display cards, for Linux, which has neither COM nor
// the cards. ole32.c hands the COM activation of the interop's classes to CreateInstance below;
// the cards are the lines of a list file (see ReadCards), and what a card is sent is saved as a
// picture beside that list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DalbeRix;
using Microsoft.Win32;

namespace CytaroDriver
{
    public static class Driver
    {
        /// <summary>
        /// Registers the driver's services, as the driver's setup does; the Debugging dialog reads
        /// them. Without the rights to write the machine's registry they stay unregistered, and
        /// the dialog greys their boxes out.
        /// </summary>
        static Driver()
        {
            try
            {
                foreach (string service in new[] { "CytaroMainWdf", "CytaroTouch", "CytaroNetBusWdf", "CytaroNetService" })
                {
                    Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + service).Close();
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Called by ole32.c's CoCreateInstance: the IUnknown of a new object of the class, or
        /// zero for a class this driver does not serve.
        /// </summary>
        public static IntPtr CreateInstance(Guid clsid)
        {
            if (clsid == typeof(DDCytaroControlClass).GUID)
            {
                return Marshal.GetIUnknownForObject(new Control());
            }
            if (clsid == typeof(DDCytaroDeviceClass).GUID)
            {
                return Marshal.GetIUnknownForObject(new Device());
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// The cards, read afresh from the file that CYTARO_CARDS names, else from cards.txt
        /// beside this assembly. One line a card: type (USB, ISA, ...), columns, lines, firmware
        /// version and, where the card has one, its IP address. Lines that start with # are
        /// comments. A missing file means no cards.
        /// </summary>
        internal static object[] ReadCards()
        {
            string list = Environment.GetEnvironmentVariable("CYTARO_CARDS");
            if (string.IsNullOrEmpty(list))
            {
                list = Path.Combine(Path.GetDirectoryName(typeof(Driver).Assembly.Location), "cards.txt");
            }
            List<object> cards = new List<object>();
            if (File.Exists(list))
            {
                foreach (string line in File.ReadAllLines(list))
                {
                    string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (fields.Length > 0 && !fields[0].StartsWith("#"))
                    {
                        cards.Add(new Descriptor(cards.Count + 1, Path.GetDirectoryName(Path.GetFullPath(list)), fields));
                    }
                }
            }
            return cards.ToArray();
        }
    }

    public class Control : IDDCytaroControl
    {
        public object EnumerateAll() { return Driver.ReadCards(); }
        public DDCytaroError GetError() { throw new NotImplementedException(); }
        public void ClearError() { throw new NotImplementedException(); }
        public string GetErrorString(bool messageOnly) { throw new NotImplementedException(); }
        public int CountDevices() { throw new NotImplementedException(); }
        public void SetPnp(bool pnpEventsOn) { throw new NotImplementedException(); }
        public void XferStartup() { throw new NotImplementedException(); }
        public void XferCleanup() { throw new NotImplementedException(); }
    }

    /// <summary>
    /// One card of the list: cardN, N counting from 1 in list order.
    /// </summary>
    public class Descriptor : DDCytaroDescriptor
    {
        internal readonly int Number;
        internal readonly string Folder;
        internal readonly DDCytaroType Type;
        internal readonly int Columns;
        internal readonly int Lines;
        internal readonly ushort[] Firmware;
        internal readonly string Address;

        internal Descriptor(int number, string folder, string[] fields)
        {
            Number = number;
            Folder = folder;
            Type = (DDCytaroType)Enum.Parse(typeof(DDCytaroType), "DDCytaroType" + fields[0]);
            Columns = int.Parse(fields[1]);
            Lines = int.Parse(fields[2]);
            Firmware = Array.ConvertAll(fields[3].Split('.'), ushort.Parse);
            Address = fields.Length > 4 ? fields[4] : string.Empty;
        }

        internal string Name { get { return "card" + Number; } }

        public int GetLines() { return Lines; }
        public int GetColumns() { return Columns; }
        public int GetPixels() { return Lines * Columns; }
        public string GetDisplayIdString() { return Name; }
        public void GetFirmwareVersion(out ushort major, out ushort minor, out ushort micro, out ushort nano) { throw new NotImplementedException(); }
        public bool HasTouchScreen() { throw new NotImplementedException(); }
        public object GetDisplayId() { throw new NotImplementedException(); }
        public new DDCytaroType GetType() { throw new NotImplementedException(); }
        public string GetTypeString() { throw new NotImplementedException(); }
        public int GetDisplayGroup() { throw new NotImplementedException(); }
        public object GetCustomerData() { throw new NotImplementedException(); }
        public string GetDescription() { throw new NotImplementedException(); }
    }
}
