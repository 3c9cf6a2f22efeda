using System;
using System.Windows.Forms;

using BrateLor; // Our VNA program interface and COM connection functions.

namespace GenericManufacturingTest
{
    static class Program
    {
        public static string programName;
        // This build is a trial: no argument, setting or file turns it off.
        public static readonly bool isTrial = true;
        public static Vna vna;

        /// <summary>
        /// The analyzer software starts this program with its family (R, TR, S2 or S4) as the
        /// first argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string familyName = (args.Length > 0) ? Array.Find(Enum.GetNames(typeof(VnaFamilyEnum)), name => String.Equals(name, args[0], StringComparison.OrdinalIgnoreCase)) : null;
            if (familyName == null)
            {
                MessageBox.Show("Please start the application with the VNA family (R, TR, S2 or S4) as its argument.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                vna = new Vna((VnaFamilyEnum)Enum.Parse(typeof(VnaFamilyEnum), familyName));
            }
            catch (Exception e)
            {
                MessageBox.Show("The VNA software could not be reached." + "\n\n" + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.Run(new FormMain());
        }
    }
}
