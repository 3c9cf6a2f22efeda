// The analyzer stand-in: replaces the SCPI object tree of the analyzer software's automation (COM)
// object. Members are spelt as the program calls them; one channel and one window are kept.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace VnaStandIn
{
    public class ScpiRoot
    {
        public ScpiSystem SYSTem => new ScpiSystem();
        public ScpiMmemory MMEMory => new ScpiMmemory();
        public ScpiDisplay DISPlay => new ScpiDisplay();
        public ScpiTrigger TRIGger => new ScpiTrigger();
        public ScpiInitiate INITiate => new ScpiInitiate();
        public ScpiHcopy HCOPy => new ScpiHcopy();
        public ScpiCalculate CALCulate => new ScpiCalculate();
        public ScpiSense SENSe => new ScpiSense();
    }

    public class ScpiSystem
    {
        public object RWLock => Analyzer.Command("SYST:RWL", () => Analyzer.Mode = "RWLOCK");
        public object REMote => Analyzer.Command("SYST:REM", () => Analyzer.Mode = "REMOTE");
        public object LOCal => Analyzer.Command("SYST:LOC", () => Analyzer.Mode = "LOCAL");
    }

    public class ScpiMmemory
    {
        public MmemoryLoad LOAD => new MmemoryLoad();
        public MmemoryStore STORe => new MmemoryStore();
    }

    public class MmemoryLoad
    {
        public string STATe
        {
            set { Analyzer.Command("LOAD:STAT " + value, () => Analyzer.LoadState(value)); }
        }
    }

    public class MmemoryStore
    {
        // Writes a blank PNG through a managed stream, so that MONO_IOMAP applies to the path.
        public string IMAGe
        {
            set { Analyzer.Command("STOR:IMAG " + value, () => SaveBlankPng(value)); }
        }

        private static void SaveBlankPng(string path)
        {
            try
            {
                using (var bitmap = new Bitmap(64, 48))
                using (FileStream file = File.Create(path))
                {
                    bitmap.Save(file, ImageFormat.Png);
                }
            }
            catch (Exception e)
            {
                throw Analyzer.Error("Image not stored: " + e.Message);
            }
        }
    }

    public class ScpiDisplay
    {
        public WindowList WINDow => new WindowList();
    }

    public class WindowList
    {
        public DisplayWindow this[long window] => new DisplayWindow();
    }

    public class DisplayWindow
    {
        public WindowTitle TITLe => new WindowTitle();
    }

    public class WindowTitle
    {
        public string DATA
        {
            get { return Analyzer.Title; }
            set { Analyzer.Command("DISP:WIND:TITL:DATA " + value, () => Analyzer.Title = value); }
        }

        public bool STATe
        {
            get { return Analyzer.TitleOn; }
            set { Analyzer.Command("DISP:WIND:TITL:STAT " + (value ? "ON" : "OFF"), () => Analyzer.TitleOn = value); }
        }
    }

    public class ScpiTrigger
    {
        public TriggerSequence SEQuence => new TriggerSequence();
    }

    public class TriggerSequence
    {
        public string Source
        {
            get { return Analyzer.TriggerSource; }
            set { Analyzer.Command("TRIG:SOUR " + value, () => Analyzer.TriggerSource = value); }
        }

        public object Single => Analyzer.Command("TRIG:SING", Analyzer.Sweep);
    }

    public class ScpiInitiate
    {
        public bool CONTinuous
        {
            get { return Analyzer.Continuous; }
            set { Analyzer.Command("INIT:CONT " + (value ? "ON" : "OFF"), () => Analyzer.Continuous = value); }
        }
    }

    public class ScpiHcopy
    {
        public object IMMediate => Analyzer.Command("HCOP:IMM", () => Analyzer.PrintCount++);

        public string PAINt
        {
            get { return Analyzer.Paint; }
            set { Analyzer.Command("HCOP:PAIN " + value, () => Analyzer.Paint = value); }
        }
    }

    public class ScpiCalculate
    {
        public CalculateChannel this[long channel] => new CalculateChannel();
    }

    public class CalculateChannel
    {
        public ParameterList PARameter => new ParameterList();
        public SelectedTrace SELected => new SelectedTrace();
        public TraceList TRACe => new TraceList();
    }

    public class ParameterList
    {
        public int COUNt => Analyzer.Read(() => Analyzer.Traces.Count);
        public Parameter this[long trace] => new Parameter { Trace = trace };
    }

    public class Parameter
    {
        internal long Trace;

        public string DEFine => Analyzer.Read(() => Analyzer.GetTrace(Trace).Define);
        public object SELect => Analyzer.Command("PAR" + Trace + ":SEL", () => Analyzer.SelectedTrace = Analyzer.Traces.IndexOf(Analyzer.GetTrace(Trace)) + 1);
    }

    // LIMit and MARKer act on the trace last selected with PARameter[t].SELect.
    public class SelectedTrace
    {
        public TraceLimit LIMit => new TraceLimit();
        public MarkerList MARKer => new MarkerList();
    }

    public class TraceLimit
    {
        public bool FAIL => Analyzer.Read(() => Analyzer.LimitFails(Analyzer.GetTrace(Analyzer.SelectedTrace)));
        public bool STATe => Analyzer.Read(() => Analyzer.GetTrace(Analyzer.SelectedTrace).LimitOn);
        public double[] DATA => Analyzer.Read(() => (double[])Analyzer.GetTrace(Analyzer.SelectedTrace).Limit.Clone());
    }

    public class MarkerList
    {
        public int COUNt => Analyzer.Read(() => Analyzer.GetTrace(Analyzer.SelectedTrace).Markers.Count);
        public Marker this[long marker] => new Marker { Number = marker };
    }

    public class Marker
    {
        internal long Number;

        public object ACTivate => Analyzer.Command("MARK" + Number + ":ACT", () => Point());
        public double X => Analyzer.Read(() => Analyzer.Frequencies()[Point()]);
        public double[] Y => Analyzer.Read(() => new[] { Analyzer.Values(Analyzer.GetTrace(Analyzer.SelectedTrace).Define)[Point()], 0.0 });

        // The sweep point nearest the marker's frequency; a marker that is off throws.
        private int Point()
        {
            double hz;
            if (!Analyzer.GetTrace(Analyzer.SelectedTrace).Markers.TryGetValue(Number, out hz))
            {
                throw Analyzer.Error("Marker " + Number + " is off");
            }
            return Analyzer.NearestPoint(hz);
        }
    }

    public class TraceList
    {
        public TraceData this[long trace] => new TraceData { Trace = trace };
    }

    // Stands for both TRACe[t] and its DATA node.
    public class TraceData
    {
        internal long Trace;

        public TraceData DATA => this;

        // Two values a point: the trace's parameter in dB, then 0.
        public double[] FDATa => Analyzer.Read(() =>
        {
            double[] v = Analyzer.Values(Analyzer.GetTrace(Trace).Define);
            var data = new double[2 * v.Length];
            for (int i = 0; i < v.Length; i++)
            {
                data[2 * i] = v[i];
            }
            return data;
        });
    }

    public class ScpiSense
    {
        public SenseFrequency Frequency => new SenseFrequency();
        public SenseChannel this[long channel] => new SenseChannel();
    }

    public class SenseFrequency
    {
        public double[] Data => Analyzer.Read(Analyzer.Frequencies);
    }

    // Stands for both SENSe[ch] and its CORRection node.
    public class SenseChannel
    {
        public SenseChannel CORRection => this;
        public CorrectionCollect COLLect => new CorrectionCollect();
    }

    public class CorrectionCollect
    {
        public CollectKit CKIT => new CollectKit();
        public CollectMethod METHod => new CollectMethod();
        public CollectAcquire ACQuire => new CollectAcquire();
        public object SAVE => Analyzer.Command("SAVE", Analyzer.SaveCalibration);
        public object CLEar => Analyzer.Command("CLE", Analyzer.ClearCalibration);
    }

    public class CollectKit
    {
        public long SELect
        {
            get { return Analyzer.Kit; }
            set { Analyzer.Command("CKIT:SEL " + value, () => Analyzer.Kit = value); }
        }

        public string LABel => Analyzer.KitLabel(Analyzer.Kit);
    }

    public class CollectMethod
    {
        public MethodResponse RESPonse => new MethodResponse();
        public long SOLT1 { set { Analyzer.StartMethod("METH:SOLT1 " + value); } }
        public long[] SOLT2 { set { Analyzer.StartMethod("METH:SOLT2 " + string.Join(",", value)); } }
        public long[] ERESponse { set { Analyzer.StartMethod("METH:ERES " + string.Join(",", value)); } }
    }

    public class MethodResponse
    {
        public long OPEN { set { Analyzer.StartMethod("METH:RESP:OPEN " + value); } }
        public long SHORt { set { Analyzer.StartMethod("METH:RESP:SHOR " + value); } }
        public long[] THRU { set { Analyzer.StartMethod("METH:RESP:THRU " + string.Join(",", value)); } }
    }

    public class CollectAcquire
    {
        public long SUBClass { set { Analyzer.Command("ACQ:SUBC " + value, () => { }); } }
        public long OPEN { set { Analyzer.Acquire("ACQ:OPEN " + value); } }
        public long SHORt { set { Analyzer.Acquire("ACQ:SHOR " + value); } }
        public long LOAD { set { Analyzer.Acquire("ACQ:LOAD " + value); } }
        public long[] THRU { set { Analyzer.Acquire("ACQ:THRU " + string.Join(",", value)); } }
    }
}
