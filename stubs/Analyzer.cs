// The analyzer stand-in: replaces the analyzer's own state (sweep, traces, limits, markers,
// calibration, display) and the device under test that it measures, shared by every automation
// object and the SCPI socket.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace VnaStandIn
{
    // One trace of channel 1: its S-parameter, its limit lines and its markers (number -> Hz).
    public class Trace
    {
        public string Define = "S11";
        public bool LimitOn;
        public double[] Limit = new double[0];
        public SortedDictionary<long, double> Markers = new SortedDictionary<long, double>();
    }

    public static class Analyzer
    {
        public static readonly object Lock = new object();
        public static readonly List<string> Received = new List<string>();

        public static double Start;
        public static double Stop;
        public static int Points;
        public static List<Trace> Traces;
        public static int SelectedTrace;
        public static Dictionary<string, double[]> Dut = new Dictionary<string, double[]>();

        public static string Family = "S2";
        public static string Mode = "LOCAL";
        public static string Title = "";
        public static bool TitleOn;
        public static string TriggerSource = "INTernal";
        public static bool Continuous = true;
        public static string Paint = "COLor";
        public static int PrintCount;
        public static bool Visible = true;

        public static long Kit = 1;
        public static string Method;
        public static List<string> Acquired = new List<string>();
        public static bool Calibrated;

        private static readonly string[] KitLabels = { "Kit A SMA", "Kit B Type-N", "Kit C 3.5 mm" };
        private const RegexOptions Ci = RegexOptions.IgnoreCase;
        private static readonly Regex FreqStart = new Regex(@"^:?SENS(E)?\d*:FREQ(UENCY)?:STAR(T)?$", Ci);
        private static readonly Regex FreqStop = new Regex(@"^:?SENS(E)?\d*:FREQ(UENCY)?:STOP$", Ci);
        private static readonly Regex SweepPoints = new Regex(@"^:?SENS(E)?\d*:SWE(EP)?:POIN(TS)?$", Ci);
        private static readonly Regex ParCount = new Regex(@"^:?CALC(ULATE)?\d*:PAR(AMETER)?:COUN(T)?$", Ci);
        private static readonly Regex ParDefine = new Regex(@"^:?CALC(ULATE)?\d*:PAR(AMETER)?(?<t>\d+):DEF(INE)?$", Ci);
        private static readonly Regex LimState = new Regex(@"^:?CALC(ULATE)?\d*:TRAC(E)?(?<t>\d+):LIM(IT)?:STAT(E)?$", Ci);
        private static readonly Regex LimData = new Regex(@"^:?CALC(ULATE)?\d*:TRAC(E)?(?<t>\d+):LIM(IT)?:DATA$", Ci);
        private static readonly Regex MarkX = new Regex(@"^:?CALC(ULATE)?\d*:TRAC(E)?(?<t>\d+):MARK(ER)?(?<m>\d+):X$", Ci);

        static Analyzer()
        {
            Reset();
        }

        public static string Name(string family)
        {
            return "Stand-in Instruments," + family + "VNA Stand-in,0000001,1.0.0";
        }

        public static COMException Error(string message)
        {
            return new COMException(message, unchecked((int)0x80004005));
        }

        // Records what the analyzer was asked, then does it, under the one lock.
        public static object Command(string entry, Action action)
        {
            lock (Lock)
            {
                Received.Add(entry);
                action();
                return null;
            }
        }

        public static T Read<T>(Func<T> read)
        {
            lock (Lock)
            {
                return read();
            }
        }

        // The default setup: one S11 trace, 1 MHz to 101 MHz in 11 points, no limits, no markers.
        public static void Reset()
        {
            Start = 1e6;
            Stop = 101e6;
            Points = 11;
            Traces = new List<Trace> { new Trace() };
            SelectedTrace = 1;
        }

        public static void LoadState(string path)
        {
            if (!File.Exists(path))
            {
                throw Error("State file not found: " + path);
            }
            Reset();
            try
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    Apply(line);
                }
            }
            catch (FormatException e)
            {
                throw Error("Bad state file line: " + e.Message);
            }
        }

        // Applies one setup command and returns null, or answers a query (only *IDN?).
        public static string Apply(string line)
        {
            string text = line.Trim();
            int space = text.IndexOf(' ');
            string header = space < 0 ? text : text.Substring(0, space);
            string args = space < 0 ? "" : text.Substring(space + 1).Trim();
            lock (Lock)
            {
                Match m;
                if (header.Equals("*IDN?", StringComparison.OrdinalIgnoreCase))
                {
                    return Name(Family);
                }
                else if (FreqStart.IsMatch(header))
                {
                    Start = Number(args);
                }
                else if (FreqStop.IsMatch(header))
                {
                    Stop = Number(args);
                }
                else if (SweepPoints.IsMatch(header))
                {
                    Points = (int)Number(args);
                }
                else if (ParCount.IsMatch(header))
                {
                    int count = Math.Max(1, (int)Number(args));
                    while (Traces.Count < count)
                    {
                        Traces.Add(new Trace());
                    }
                    Traces.RemoveRange(count, Traces.Count - count);
                    SelectedTrace = Math.Min(SelectedTrace, count);
                }
                else if ((m = ParDefine.Match(header)).Success)
                {
                    TraceOf(m).Define = args.ToUpperInvariant();
                }
                else if ((m = LimState.Match(header)).Success)
                {
                    TraceOf(m).LimitOn = args.Equals("ON", StringComparison.OrdinalIgnoreCase) || args == "1";
                }
                else if ((m = LimData.Match(header)).Success)
                {
                    TraceOf(m).Limit = Array.ConvertAll(args.Split(','), Number);
                }
                else if ((m = MarkX.Match(header)).Success)
                {
                    TraceOf(m).Markers[long.Parse(m.Groups["m"].Value)] = Number(args);
                }
                // Any other header falls through to null here and changes nothing, whereas a SCPI
                // instrument logs an undefined-header error in its error queue.
                return null;
            }
        }

        private static double Number(string s)
        {
            return double.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        // A command for a trace beyond the trace count goes to a throw-away trace (ignored).
        private static Trace TraceOf(Match m)
        {
            int t = int.Parse(m.Groups["t"].Value);
            return t >= 1 && t <= Traces.Count ? Traces[t - 1] : new Trace();
        }

        public static Trace GetTrace(long t)
        {
            if (t < 1 || t > Traces.Count)
            {
                throw Error("No trace " + t);
            }
            return Traces[(int)t - 1];
        }

        // One sweep: reads the device under test, lines "<parameter> <dB at start> <dB at stop>".
        public static void Sweep()
        {
            Dut = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);
            string path = Environment.GetEnvironmentVariable("VNA_STANDIN_DUT");
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 3)
                    {
                        Dut[parts[0]] = new[] { Number(parts[1]), Number(parts[2]) };
                    }
                }
            }
        }

        public static double[] Frequencies()
        {
            return Linear(Start, Stop);
        }

        // The measured dB of a parameter at each sweep point (0 dB when the DUT file lacks it).
        public static double[] Values(string parameter)
        {
            double[] line;
            return Dut.TryGetValue(parameter, out line) ? Linear(line[0], line[1]) : new double[Math.Max(0, Points)];
        }

        private static double[] Linear(double first, double last)
        {
            var v = new double[Math.Max(0, Points)];
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = v.Length == 1 ? first : first + (last - first) * i / (v.Length - 1);
            }
            return v;
        }

        public static int NearestPoint(double hz)
        {
            double[] f = Frequencies();
            int best = 0;
            for (int i = 1; i < f.Length; i++)
            {
                if (Math.Abs(f[i] - hz) < Math.Abs(f[best] - hz))
                {
                    best = i;
                }
            }
            return best;
        }

        // Limit data: count, then per segment: type (1 upper, 2 lower), start Hz, stop Hz, begin dB, end dB.
        public static bool LimitFails(Trace trace)
        {
            double[] lim = trace.Limit;
            if (!trace.LimitOn || lim.Length == 0)
            {
                return false;
            }
            double[] f = Frequencies();
            double[] v = Values(trace.Define);
            for (int s = 0; s < (int)lim[0] && 5 * s + 5 < lim.Length; s++)
            {
                double type = lim[5 * s + 1], start = lim[5 * s + 2], stop = lim[5 * s + 3];
                double begin = lim[5 * s + 4], end = lim[5 * s + 5];
                for (int i = 0; i < f.Length; i++)
                {
                    if (f[i] < start || f[i] > stop)
                    {
                        continue;
                    }
                    double limit = stop == start ? begin : begin + (end - begin) * (f[i] - start) / (stop - start);
                    if ((type == 1 && v[i] > limit) || (type == 2 && v[i] < limit))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static string KitLabel(long slot)
        {
            if (slot < 1 || slot > KitLabels.Length)
            {
                throw Error("No calibration kit in slot " + slot);
            }
            return KitLabels[slot - 1];
        }

        public static void StartMethod(string entry)
        {
            Command(entry, () =>
            {
                Method = entry;
                Acquired.Clear();
            });
        }

        public static void Acquire(string entry)
        {
            Command(entry, () => Acquired.Add(entry));
        }

        public static void SaveCalibration()
        {
            if (Method == null)
            {
                throw Error("No calibration method started");
            }
            Calibrated = true;
            ClearCalibration();
        }

        public static void ClearCalibration()
        {
            Method = null;
            Acquired.Clear();
        }
    }
}
