extern alias integrator;
extern alias esign;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using elbelia.form.ui32;
using Xunit;

namespace elbelia.tests
{
    /// <summary>
    /// Runs Form1 as Program does, on one UI thread, against both stand-ins hosted in the test;
    /// presses its buttons and answers its dialogs as a user would.
    /// </summary>
    public sealed class FormHarness : IDisposable
    {
        static readonly string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        static Thread uiThread;
        static Form uiForm;

        readonly ServiceHost integratorHost;
        readonly HttpListener esignApi;
        public readonly Form1 Form;

        public FormHarness()
        {
            integratorHost = integrator::IntegratorStandIn.IntegratorHost.Open("net.tcp://127.0.0.1:8190/ERPFaturaService", Path.Combine(root, "stubs/IntegratorService/seed.json"));
            esignApi = esign::ESignApiStandIn.ESignApiHost.Open("http://127.0.0.1:8191/", Path.Combine(root, "stubs/pfx"));
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            if (uiThread == null)
            {
                var ready = new ManualResetEvent(false);
                uiThread = new Thread(() =>
                {
                    uiForm = new Form { ShowInTaskbar = false, Opacity = 0 };
                    uiForm.Load += (s, e) => ready.Set();
                    Application.Run(uiForm);
                }) { IsBackground = true };
                uiThread.SetApartmentState(ApartmentState.STA);
                uiThread.Start();
                ready.WaitOne();
            }
            Form = Ui(() => { var f = new Form1(); f.Show(); return f; });
        }

        public T Ui<T>(Func<T> func)
        {
            return (T)uiForm.Invoke(func);
        }

        public void Ui(Action action)
        {
            uiForm.Invoke(action);
        }

        /// <summary>A control or field of Form1 by its name.</summary>
        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Log { get { return Ui(() => Get<TextBox>("txtlog").Text); } }

        /// <summary>
        /// Presses the button and answers each dialog it opens with the next answer, until the
        /// click is over; returns the dialogs answered, each as "caption: message".
        /// </summary>
        public string[] Click(string button, params DialogResult[] answers)
        {
            var done = new ManualResetEvent(false);
            Exception error = null;
            uiForm.BeginInvoke(new Action(() =>
            {
                try
                {
                    // A user first opens the button's tab; a hidden button does not click.
                    var page = Get<Button>(button).Parent as TabPage;
                    if (page != null) Get<TabControl>("tabcontrol").SelectedTab = page;
                    Get<Button>(button).PerformClick();
                }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            }));
            var captions = new System.Collections.Generic.List<string>();
            var deadline = DateTime.Now.AddSeconds(60);
            while (!done.WaitOne(100))
            {
                Assert.True(DateTime.Now < deadline, "the click did not end: " + Log);
                var dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != uiForm && f != Form && f.Visible && f.Modal));
                if (dialog == null) continue;
                Assert.True(captions.Count < answers.Length, "unexpected dialog \"" + Ui(() => dialog.Text) + "\" " + dialog.GetType() + " " + Ui(() => dialog.DialogResult) + ": " + Log);
                var answer = answers[captions.Count];
                captions.Add(Ui(() => dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog)));
                // An answer given before the dialog's modal loop starts is lost, so it is given
                // again until the dialog closes.
                for (int i = 0; Ui(() => dialog.Visible); i++)
                {
                    Thread.Sleep(200);
                    if (i % 10 == 0) Ui(() => Answer(dialog, answer));
                }
            }
            if (error != null) throw error;
            return captions.ToArray();
        }

        /// <summary>Where a save dialog saves, as a user would type it.</summary>
        public string SavePath;

        /// <summary>Answers a dialog by pressing its button for that answer.</summary>
        void Answer(Form dialog, DialogResult answer)
        {
            var fileName = Descendants(dialog).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".zip"));
            if (fileName != null && SavePath != null)
            {
                fileName.Text = SavePath;
                ((Button)dialog.AcceptButton).PerformClick();
                return;
            }
            // Mono's message box answers through its own OkClick, YesClick, ... handlers.
            var click = dialog.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => string.Equals(m.Name, answer + "Click", StringComparison.OrdinalIgnoreCase));
            var button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer || (answer == DialogResult.Yes && b.Name == "btnyes"));
            if (click != null)
                click.Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            else if (button != null)
                button.PerformClick();
            else
                dialog.DialogResult = answer;
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public void WaitFor(Func<bool> condition, string what)
        {
            var deadline = DateTime.Now.AddSeconds(60);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < deadline, "timed out waiting for " + what + ": " + Log);
                Thread.Sleep(100);
            }
        }

        /// <summary>Waits until the contract and order loads the form started in the background end.</summary>
        public void Settle()
        {
            Thread.Sleep(1000);
            foreach (var locker in new[] { "contractlocker", "orderlocker" })
                lock (typeof(Form1).GetField(locker, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)) { }
        }

        public void Dispose()
        {
            Settle();
            Ui(() =>
            {
                // A dialog left open by a failed test goes with its form.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != uiForm && f != Form).ToArray())
                    dialog.Close();
                Get<ICommunicationObject>("wsclient")?.Abort();
                Form.Dispose();
            });
            esignApi.Close();
            // Mono's dispatcher crashes the process when its listener loop ends after a hurried
            // Abort has disposed the loop's handle; Close waits for the loop.
            try { integratorHost.Close(TimeSpan.FromSeconds(5)); } catch { integratorHost.Abort(); }
        }
    }

    [CollectionDefinition("Form", DisableParallelization = true)]
    public class FormCollection { }
}
