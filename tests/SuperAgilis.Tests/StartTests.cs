using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using SuperAgilisGUI.Properties;
using Xunit;

namespace SuperAgilis.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithItsTabsPortsAndLog()
        {
            using (Harness H = new Harness())
            {
                Assert.Equal("Pelrevan CONEX-SAG Applet", H.Form.Text.Trim());
                Assert.Equal(new[] { "Configuration", "Main X", "Main Y", "Jogging", "Tracking", "Diagnostics", "About" },
                             H.Get<TabControl>("TabMain").TabPages.Cast<TabPage>().Select(p => p.Text.Trim()));
                foreach (string Combo in new[] { "CmbComPortX", "CmbComPortY" })
                    Assert.Equal(new[] { "Disconnect" }.Concat(SerialPort.GetPortNames()),
                                 H.Get<ComboBox>(Combo).Items.Cast<string>());
                Assert.Contains("Software started", H.Log);
                Assert.False(H.Get<TabPage>("TabMainX").Enabled);
            }
        }

        [Fact]
        public void SettingsChangedInTheWindowComeBackAtTheNextStart()
        {
            using (Harness H = new Harness())
            {
                H.Get<Control>("EdtPollingInterval").Text = "750";
                H.Call("EdtPollingInterval_Validated", null, null);
                H.Get<Control>("EdtDigitsCount").Text = "3";
                H.Call("EdtDigitsCount_Validated", null, null);
            }
            Settings.Default.Reload();
            FrmMainStartsWith(750, 3);
        }

        static void FrmMainStartsWith(int Polling, int Digits)
        {
            SuperAgilisGUI.FrmMain Form = new SuperAgilisGUI.FrmMain();
            Form.Show();
            Harness.Pump(200);
            Assert.Equal(Polling.ToString(), Form.Controls.Find("EdtPollingInterval", true)[0].Text);
            Assert.Equal(Digits.ToString(), Form.Controls.Find("EdtDigitsCount", true)[0].Text);
            Form.Close();
        }
    }
}
