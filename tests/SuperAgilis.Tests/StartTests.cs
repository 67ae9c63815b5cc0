/*
 * Builds the main window through a Harness with nothing connected and checks its title and the
 * order of its tabs. It also checks that each port combo lists "Disconnect" followed by
 * SerialPort.GetPortNames() in order, that the start-up line is in the log, and that the Main X
 * page starts disabled.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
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
    }
}
