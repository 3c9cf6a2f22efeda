using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection.Emit;
using Microsoft.CSharp;

using CopperMountainTech;

namespace GenericManufacturingTest
{
    public partial class FormMain : Form
    {

        //*****************************************************************************************
        // Enums
        // bit map for status
        [Flags]
        private enum TestStatusEnum { INITIALIZED = 0x00, DEVICE_SPECIFICATION_LOADED = 0x01, WORK_ORDER_OPENED = 0x02, VNA_CONFIGURED = 0x04, VNA_CALIBRATED = 0x08, TESTING_DEVICE = 0x10 };
       
        /// <summary>
        /// Connection states are exclusive values, unlike the status flags above, which combine by
        /// OR so one status can hold several completed setup steps.
        /// </summary>
        private enum ComConnectionStateEnum { INITIALIZED = 0, NOT_CONNECTED, CONNECTED_VNA_NOT_READY, CONNECTED_VNA_READY }
        /// <summary>
        /// INITIALIZED is zero, so a default value reads as not yet tested.
        /// </summary>
        private enum TestResultStatusEnum { INITIALIZED = 0, TESTING, PASS, FAIL }

        //*****************************************************************************************
        // Classes
        private class partNumberItem
        {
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
            /// ToString supplies the text a list control shows for this item, so the part name
            /// appears while Path rides along unseen.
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
