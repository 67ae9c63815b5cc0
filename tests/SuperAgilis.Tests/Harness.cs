using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SuperAgilisGUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuperAgilis.Tests
{
    /// <summary>
    /// One controller stand-in served by stubs/start-controller.sh on a pseudo-terminal.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        static int NextNumber = 40;
        public readonly string Port;
        readonly Process Socat;

        public static string RepoRoot
        {
            get
            {
                string Dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(Dir, "SuperAgilis.slnx")))
                    Dir = Path.GetDirectoryName(Dir.TrimEnd('/'));
                return Dir;
            }
        }

        public StandIn(string Model)
        {
            Port = "/dev/ttyUSB" + Interlocked.Increment(ref NextNumber);
            Socat = Process.Start(new ProcessStartInfo("bash",
                Path.Combine(RepoRoot, "stubs/start-controller.sh") + " " + Port + " " + Model) { UseShellExecute = false });
            Harness.WaitUntil(() => File.Exists(Port), 10000);
            // Lets Mono start the controller behind the link.
            Thread.Sleep(1500);
        }

        public void Dispose()
        {
            // SIGTERM lets socat end the stand-in and remove its link.
            Process.Start("kill", Socat.Id.ToString()).WaitForExit();
            Socat.WaitForExit();
        }
    }

    /// <summary>
    /// Answers the message boxes and input dialogs that open on this thread, and keeps what they
    /// said.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        /// <summary>Text typed into the next input dialog before OK; null cancels it.</summary>
        public string Input = "";
        readonly System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer { Interval = 100 };

        public DialogAnswerer()
        {
            Timer.Tick += Answer;
            Timer.Start();
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form Dlg in Application.OpenForms.Cast<Form>().Where(f => !(f is FrmMain) && f.Visible).ToList())
            {
                // Mono's message box draws its text itself and keeps it in a field.
                FieldInfo Message = Dlg.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Texts.Add(Dlg.Text + ": " + (Message != null ? Message.GetValue(Dlg) : string.Join(" ", AllControls(Dlg).Select(c => c.Text))));
                // The input dialog's text box, or the file name box of Mono's file dialogs.
                Control Edt = (Control)AllControls(Dlg).OfType<TextBox>().FirstOrDefault() ??
                              AllControls(Dlg).OfType<ComboBox>().LastOrDefault(c => c.GetType() == typeof(ComboBox));
                if (Edt != null && Input != null)
                    Edt.Text = Input;
                DialogResult Result = Input == null && Edt != null ? DialogResult.Cancel : DialogResult.OK;
                AllControls(Dlg).OfType<Button>().First(b => b.DialogResult == Result || new[] { "OK", "Open", "Save" }.Contains(b.Text)).PerformClick();
            }
        }

        static IEnumerable<Control> AllControls(Control Parent)
        {
            foreach (Control C in Parent.Controls)
            {
                yield return C;
                foreach (Control Child in AllControls(C))
                    yield return Child;
            }
        }

        public void Dispose()
        {
            Timer.Stop();
        }
    }

    /// <summary>
    /// Drives the main window as a user would: its own controls and handlers, reached by name.
    /// Message boxes and input dialogs are answered, and what they said is kept.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        public readonly FrmMain Form;
        public readonly DialogAnswerer Dialogs = new DialogAnswerer();

        public Harness(bool ResetSettings = true)
        {
            if (ResetSettings)
            {
                // Each setting takes its default by hand: Mono's Reset keeps the saved values of a
                // process that has not read them yet.
                foreach (SettingsProperty P in SuperAgilisGUI.Properties.Settings.Default.Properties)
                    SuperAgilisGUI.Properties.Settings.Default[P.Name] =
                        TypeDescriptor.GetConverter(P.PropertyType).ConvertFromInvariantString((string)P.DefaultValue);
            }
            Form = new FrmMain();
            Form.Show();
            Pump(200);
        }

        public T Get<T>(string Name)
        {
            return (T)Field(Form, Name);
        }

        /// <summary>A private field of any object.</summary>
        public static object Field(object Obj, string Name)
        {
            return Obj.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Obj);
        }

        /// <summary>Calls a handler of the form with the named control as sender.</summary>
        public void Click(string Handler, string Sender)
        {
            Call(Handler, Sender == null ? null : Get<object>(Sender), EventArgs.Empty);
        }

        public object Call(string Method, params object[] Args)
        {
            return typeof(FrmMain).GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, Args);
        }

        internal AxeInfo Axe(int Index)
        {
            return Get<AxeInfo[]>("Axe")[Index];
        }

        public string Log
        {
            get { return Get<RichTextBox>("TxtLog").Text; }
        }

        /// <summary>Chooses a port in the axis's port list, as a user does.</summary>
        public void Connect(string Combo, string Port)
        {
            ComboBox Cmb = Get<ComboBox>(Combo);
            Call("TmrCom_Tick", null, EventArgs.Empty);
            Cmb.SelectedIndex = Cmb.Items.IndexOf(Port);
            Pump(100);
        }

        /// <summary>A new window with X and Y connected, their states read once.</summary>
        public static Harness ConnectedBoth(StandIn X, StandIn Y)
        {
            Harness H = new Harness();
            H.Connect("CmbComPortX", X.Port);
            H.Connect("CmbComPortY", Y.Port);
            H.PollUntil(() => H.Axe(0).LastState != EControllerState.Unknown && H.Axe(1).LastState != EControllerState.Unknown);
            return H;
        }

        /// <summary>Runs the status polling until the condition holds.</summary>
        public void PollUntil(Func<bool> Condition, int TimeoutMs = 10000)
        {
            WaitUntil(() => { Call("TmrRefresh_Tick", null, EventArgs.Empty); return Condition(); }, TimeoutMs);
        }

        public static void Pump(int Ms)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (Watch.ElapsedMilliseconds < Ms);
        }

        public static void WaitUntil(Func<bool> Condition, int TimeoutMs)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            while (!Condition())
            {
                if (Watch.ElapsedMilliseconds > TimeoutMs)
                    throw new TimeoutException("condition not met in " + TimeoutMs + " ms");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // Closing validates the focused box, which may still answer with a message.
            Form.Close();
            Form.Dispose();
            Pump(100);
            Dialogs.Dispose();
        }
    }
}
