/*
 * Declares types for the main form: a flag set where each test stage has its own bit and
 * INITIALIZED is zero (no bits set), a part-number item pairing a name with a path, and a delegate
 * taking one string for log callbacks.
 */
using System;
using System.Windows.Forms;

namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {

        //*****************************************************************************************
        // Enums
        // bit map for status
        [Flags]
        private enum TestStatusEnum { INITIALIZED = 0x00, DEVICE_SPECIFICATION_LOADED = 0x01, WORK_ORDER_OPENED = 0x02, VNA_CONFIGURED = 0x04, VNA_CALIBRATED = 0x08, TESTING_DEVICE = 0x10 };

        //*****************************************************************************************
        // Classes
        private class partNumberItem
        {
            /// <summary>
            /// Only Name is shown when an item is turned into text.
            /// </summary>
            public string Name
            {
                get;
                set;
            }
            public string Path
            {
                get;
                set;
            }
            /// <summary>
            /// Returns Name unchanged, so an unset Name gives null.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        //*****************************************************************************************
        // Delegates for targeted invokes
        private delegate void appendToTextBoxLogCallback(string s);
    }
}
