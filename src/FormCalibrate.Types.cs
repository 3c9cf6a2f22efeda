using System.Windows.Forms;

namespace GenericManufacturingTest
{
    public partial class FormCalibrate : Form
    {
        #region Private
        /// <summary>
        /// Calibration steps in the order the operator is walked through them, from INIT to SAVE.
        /// </summary>
        private enum calibrationStepEnum
        {
            /// <summary>
            /// Explicit values fix each step's number, so reordering members keeps existing numbers
            /// stable.
            /// </summary>
            INIT = 0,
            PORT_1_OPEN = 1,
            PORT_1_SHORT = 2,
            PORT_1_LOAD = 3,
            PORT_1_TO_2_THRU = 4,
            PORT_2_OPEN = 5,
            PORT_2_SHORT = 6,
            PORT_2_LOAD = 7,
            PORT_2_TO_1_THRU = 8,
            FULL_2_PORT_THRU = 9,
            SAVE = 10
        }
        /// <summary>
        /// An installed calibration kit: its slot number on the analyser and its label, which the
        /// kit combo box shows.
        /// </summary>
        private class calibrationKitItem
        {
            public int Index { get; set; }
            public string Label { get; set; }
            public override string ToString()
            {
                return Label;
            }
        }
        #endregion
    }
}
