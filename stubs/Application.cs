// The analyzer stand-in: replaces the analyzer software's automation (COM) object, one class per
// family ProgId, all sharing one analyzer.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VnaStandIn
{
    public class VnaApplication
    {
        private readonly string family;

        public VnaApplication(string family)
        {
            this.family = family;
            Analyzer.Family = family;
            SocketServer.Start();
        }

        public string NAME => Analyzer.Name(family);

        public bool Ready => string.IsNullOrEmpty(Environment.GetEnvironmentVariable("VNA_STANDIN_NOT_READY"));

        public bool Visible
        {
            get { return Analyzer.Visible; }
            set { Analyzer.Visible = value; }
        }

        public ScpiRoot SCPI => new ScpiRoot();

        // For tests: what the analyzer was asked, in order, and what it is in now.
        public List<string> Received => Analyzer.Received;

        public bool Calibrated => Analyzer.Calibrated;

        public int PrintCount => Analyzer.PrintCount;

        public string Mode => Analyzer.Mode;
    }

    [ProgId("RVNA.Application")]
    public class RVnaApplication : VnaApplication
    {
        public RVnaApplication() : base("R") { }
    }

    [ProgId("TRVNA.Application")]
    public class TRVnaApplication : VnaApplication
    {
        public TRVnaApplication() : base("TR") { }
    }

    [ProgId("S2VNA.Application")]
    public class S2VnaApplication : VnaApplication
    {
        public S2VnaApplication() : base("S2") { }
    }

    [ProgId("S4VNA.Application")]
    public class S4VnaApplication : VnaApplication
    {
        public S4VnaApplication() : base("S4") { }
    }
}
