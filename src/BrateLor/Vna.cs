using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace BrateLor
{
    public enum VnaFamilyEnum { R, TR, S2, S4 }

    /// <summary>
    /// The analyzer software's automation server for one VNA family, and the identity of the
    /// connected analyzer.
    /// </summary>
    public class Vna
    {
        public VnaFamilyEnum family;
        public dynamic app;
        public string modelString = "";
        public string serialNumberString = "";
        public string versionString = "";

        public Vna(VnaFamilyEnum family)
        {
            this.family = family;
            // Each family's software registers its own automation server, e.g. S2VNA.Application.
            app = Interaction.CreateObject(family.ToString() + "VNA.Application");
        }

        /// <summary>
        /// Reads the identification string: maker, model, serial number, version.
        /// </summary>
        public void PopulateInfo(string identification)
        {
            string[] fields = identification.Split(',');
            modelString = fields[1].Trim();
            serialNumberString = fields[2].Trim();
            versionString = fields[3].Trim();
        }

        public string GetUserMessageForComException(COMException e)
        {
            return "The VNA could not carry out the request." + "\n\n" + e.Message + "\n\n" + "Error Code: 0x" + e.ErrorCode.ToString("X8");
        }
    }
}
