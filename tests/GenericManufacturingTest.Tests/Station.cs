using System;
using System.Collections.Generic;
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

        public static void Click(this Form form, string buttonName)
        {
            form.Get<Button>(buttonName).PerformClick();
        }

        /// <summary>
        /// Answers the modal dialogs that open from now on, one answer each, in order, and records
        /// the text each showed (a message box's message, another form's title).
        /// </summary>
        public static List<string> Answer(params Action<Form>[] answers)
        {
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
            return shown;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }
    }
}
