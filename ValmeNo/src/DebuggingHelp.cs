/*
 * The help window for debugging, which reuses AboutHelp's layout through its protected constructor
 * with a title and text of its own.
 */
using System;

namespace ValmeNo
{
    class DebuggingHelp : AboutHelp
    {
        public DebuggingHelp()
            : base("Howto on debugging",
                   "Debugging needs administrative rights: start the program as administrator.\n\n" +
                   "Each box shows whether debug logging is on for a service of the Cytaro driver. " +
                   "Tick a box to switch it on (its DebugLevel value is written), untick it to switch it off. " +
                   "A service that is not installed has its box greyed out. " +
                   "CytaroTouch debugging is written only while MainClass debugging is ticked.\n\n" +
                   "Export Log saves a copy of the driver's setup log, CytaroSetup.log, to a file of your choice, " +
                   "to send with your request for help.")
        {
        }
    }
}
