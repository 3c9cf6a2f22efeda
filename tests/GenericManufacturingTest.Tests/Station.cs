using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrateLor;
using Xunit;

// WinForms: one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenericManufacturingTest.Tests
{
    /// <summary>
    /// Runs the program's own forms the way Program.Main joins them (the real Vna for a family,
    /// then FormMain) and reaches their controls and handlers by name.
    /// </summary>
    static class Station
    {
        /// <summary>
        /// Runs the body on an STA thread, as the program's UI runs, and rethrows its failure.
        /// </summary>
        public static void OnUiThread(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    // A failed test leaves no window behind for the next one.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                throw new Exception("Failed on the UI thread", failure);
            }
        }

        /// <summary>
        /// Program.vna for the family, then a shown FormMain that has seen the analyzer ready.
        /// </summary>
        public static FormMain Start(VnaFamilyEnum family = VnaFamilyEnum.S2)
        {
            Program.vna = new Vna(family);
            FormMain form = new FormMain();
            form.Show();
            form.Call("readyTimer_Tick", null, EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// The port the stand-in's SCPI socket listens on.
        /// </summary>
        public static readonly string ScpiPort = Environment.GetEnvironmentVariable("VNA_STANDIN_PORT") ?? "5025";

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "gmt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Writes a specification file for the part number into the folder, with its state file
        /// when stateLines is given; fields overrides the defaults by element name.
        /// </summary>
        public static void WriteSpecification(string folder, string partNumber, string[] stateLines, params string[] fields)
        {
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { "PartNumber", partNumber },
                { "SpecificationVersion", "v2.1" },
                { "InternalProductName", "Test Filter" },
                { "PortType", "SMA" },
                { "CalibrationType", "NONE" },
                { "StateFileName", stateLines != null ? partNumber + ".sta" : "" },
                { "VnaInitializationScpiCommandList", "<string>*IDN?</string><string>:CALC1:TRAC1:MARK2:X 5E7</string>" },
                { "SerialNumberMode", "AUTO_INCREMENT" },
            };
            for (int i = 0; i < fields.Length; i += 2)
            {
                values[fields[i]] = fields[i + 1];
            }
            File.WriteAllText(Path.Combine(folder, partNumber + ".xml"),
                "<DeviceSpecification>" + String.Concat(values.Select(v => "<" + v.Key + ">" + v.Value + "</" + v.Key + ">")) + "</DeviceSpecification>");
            if (stateLines != null)
            {
                File.WriteAllLines(Path.Combine(folder, partNumber + ".sta"), stateLines);
            }
        }

        /// <summary>
        /// Starts the program with its folders set as the operator leaves them, and the VNA network
        /// settings pointing at the stand-in.
        /// </summary>
        public static FormMain StartWithFolders(string specificationFolder, string resultsFolder, VnaFamilyEnum family = VnaFamilyEnum.S2)
        {
            Properties.Settings.Default.specificationFileDirectoryPath = specificationFolder;
            Properties.Settings.Default.resultsParentDirectoryPath = resultsFolder;
            Properties.Settings.Default.itarResultsParentDirectoryPath = Path.Combine(resultsFolder, "ITAR");
            Properties.Settings.Default.calibrationPhotosDirectoryPath = specificationFolder;
            FormMain form = Start(family);
            form.Get<TextBox>("textBoxIP").Text = "127.0.0.1";
            form.Get<TextBox>("textBoxPort").Text = ScpiPort;
            return form;
        }

        /// <summary>
        /// Starts the program on a new specification folder holding the part number's
        /// specification, and opens a work order on it.
        /// </summary>
        public static FormMain StartWithWorkOrder(string partNumber, string[] stateLines, params string[] fields)
        {
            string specifications = NewFolder();
            WriteSpecification(specifications, partNumber, stateLines, fields);
            FormMain form = StartWithFolders(specifications, NewFolder());
            OpenWorkOrder(form, partNumber);
            return form;
        }

        /// <summary>
        /// Types the work order and operator, picks the part number and clicks Open Work Order,
        /// answering the work order dialog with OK; returns what the dialogs showed.
        /// </summary>
        public static List<string> OpenWorkOrder(FormMain form, string partNumber, string workOrderNumber = "WO-1")
        {
            form.Get<TextBox>("textBoxWorkOrderNumber").Text = workOrderNumber;
            form.Get<TextBox>("textBoxOperatorId").Text = "Operator 7";
            ComboBox partNumbers = form.Get<ComboBox>("comboBoxPartNumber");
            partNumbers.SelectedIndex = partNumbers.FindStringExact(partNumber);
            // The work order dialog gets OK; up to two error message boxes after it are answered OK.
            List<string> shown = Answer(dialog => ((Button)dialog.Controls.Find("buttonOk", true)[0]).PerformClick(), Reply(DialogResult.OK), Reply(DialogResult.OK));
            form.Press("buttonOpenWorkOrder");
            return shown;
        }

        public static string Log(this FormMain form)
        {
            return form.Get<TextBox>("textBoxLog").Text;
        }

        /// <summary>
        /// Lets the message loop run until the condition holds (at most five seconds).
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(this object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(this object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(this object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Press(this Form form, string buttonName)
        {
            form.Get<Button>(buttonName).PerformClick();
        }

        private static System.Windows.Forms.Timer answering;

        /// <summary>
        /// Answers the modal dialogs that open from now on, one answer each, in order, and records
        /// the text each showed (a message box's message, another form's title). Answers left
        /// over are dropped at the next call.
        /// </summary>
        public static List<string> Answer(params Action<Form>[] answers)
        {
            answering?.Stop();
            List<string> shown = new List<string>();
            Queue<Action<Form>> pending = new Queue<Action<Form>>(answers);
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null || pending.Count == 0)
                {
                    return;
                }
                answered.Add(dialog);
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                shown.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                Action<Form> answer = pending.Dequeue();
                if (pending.Count == 0)
                {
                    timer.Stop();
                }
                answer(dialog);
            };
            timer.Start();
            answering = timer;
            return shown;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }
    }
}
