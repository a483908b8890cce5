using DotNet.OrderEntry.IB.types;
using DotNet.OrderEntry.IBForm;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The order entry form as the program builds it, behind the licence check: its Load steps
    /// without the check, then connected to the TWS stand-in. Dialogs it opens are answered and
    /// recorded.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly Tws Tws = new Tws();
        public readonly OrderEntry Form;
        /// <summary>
        /// One entry per dialog closed, as the title, a colon, then every non-empty control text
        /// and private string field.
        /// </summary>
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// Checks for open modal forms every 50 ms, but only while Pump or a modal loop dispatches
        /// messages.
        /// </summary>
        private readonly System.Windows.Forms.Timer dialogCloser = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can put it back.
        /// </summary>
        private readonly SynchronizationContext previous = SynchronizationContext.Current;
        /// <summary>
        /// Returning null leaves the dialog open and unrecorded; the default cancels every dialog.
        /// </summary>
        public Func<Form, DialogResult?> Answer = form => DialogResult.Cancel;

        public static ApplicationSettingsBase Settings
        {
            // The generated Settings class lives in the form's assembly, so it is found by name
            // and its static Default instance is read.
            get { return (ApplicationSettingsBase)typeof(OrderEntry).Assembly.GetType("DotNet.OrderEntry.IBForm.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        public App(bool connect = true)
        {
            // Installed before the form is built, so anything that reads
            // SynchronizationContext.Current while the form is constructed gets a Windows Forms
            // context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Settings.Reset();
            Settings["port"] = Tws.Server.Port;
            Form = new OrderEntry();
            dialogCloser.Tick += (s, e) => CloseDialogs();
            dialogCloser.Start();
            Get<ComboBox>(Form, "comboBoxGroup").DataSource = IBTypes.PopulateDisplayGroupItems();
            Call(Form, "PopulateStrategyItems");
            Call(Form, "PopulateOrderTypes");
            Call(Form, "SetDefaultValues");
            if (connect) Call(Form, "ConnectIB");
        }

        /// <summary>Display group 1 shows the symbol; the form subscribes to it and takes its contract.</summary>
        public void ShowGroup(string symbol)
        {
            Tws.Server.Command("group 1 " + symbol);
            var group = Get<ComboBox>(Form, "comboBoxGroup");
            // Selecting index 0 first makes the move to index 1 a real change, even if 1 was
            // already selected.
            group.SelectedIndex = 0;
            group.SelectedIndex = 1;
            Pump(() => Get<Label>(Form, "labelSymbolDisp").Text == symbol);
        }

        private void CloseDialogs()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                var result = Answer(open);
                // The handler above declined this dialog, so it is neither recorded nor closed.
                if (result == null) continue;
                // Mono's message box draws its text itself and keeps it in a field.
                var fields = open.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(open));
                Dialogs.Add(open.Text + ": " + string.Join(" ", Texts(open).Concat(fields)));
                open.DialogResult = result.Value;
                open.Close();
            }
        }

        private static IEnumerable<string> Texts(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c))).Where(t => !string.IsNullOrEmpty(t));
        }

        public static object Call(object target, string method, params object[] args)
        {
            // GetMethod is given only the name, so an overloaded name throws
            // AmbiguousMatchException and a missing one gives null.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            // Private fields of a base type are not returned when asking the derived type, so each
            // type up the chain is searched.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var f = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>Runs the message loop until the condition holds.</summary>
        public static void Pump(Func<bool> done, int ms = 8000)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                // Default limit is 8000 ms; each round dispatches pending messages and then sleeps
                // 10 ms.
                if (DateTime.Now > until) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs the message loop for a while, for what must not happen.</summary>
        public static void Pump(int ms)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            // Stopped first so no dialog is answered while the forms are being disposed.
            dialogCloser.Stop();
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Dispose();
            Form.Client.ClientSocket.eDisconnect();
            Tws.Dispose();
            SynchronizationContext.SetSynchronizationContext(previous);
        }
    }
}
