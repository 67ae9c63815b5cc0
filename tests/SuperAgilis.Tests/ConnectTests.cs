/*
 * Drives the main window through Harness against controllers that StandIn serves on
 * pseudo-terminal ports, and checks what connecting, disconnecting and status polling do to the
 * form. Harness.Connect first runs TmrCom_Tick so that the port appears in the axis's port list,
 * then selects it. Harness.PollUntil calls TmrRefresh_Tick repeatedly until the condition holds.
 * The form's state is then read from the log text, the status and connection labels and the
 * Enabled flags of its tabs and controls.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SuperAgilisGUI;
using Xunit;

namespace SuperAgilis.Tests
{
    /// <summary>
    /// Connecting the axes on the Configuration tab, and the status polling.
    /// </summary>
    public class ConnectTests
    {
        [Fact]
        public void ConnectingEnablesTheAxisByItsModelAndDisconnectDisablesIt()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (StandIn Y = new StandIn("CONEX-SAG-LS16"))
            using (Harness H = Harness.ConnectedBoth(X, Y))
            {
                Assert.Equal("Connected", H.Get<Label>("LblConnectedX").Text);
                Assert.Equal("Connected", H.Get<Label>("LblConnectedY").Text);
                Assert.Contains("Device ID : CONEX-SAG-LS32P", H.Log);
                Assert.Contains("Device ID : CONEX-SAG-LS16", H.Log);
                foreach (string Enabled in new[] { "TabMainX", "TabMainY", "TabJogging", "TabDiagnostics", "TabTracking",
                                                   "GrpCfgRefX", "BtnOpenLoopClearY" })
                    Assert.True(H.Get<Control>(Enabled).Enabled, Enabled);
                // The two models enable different controls: Y's model leaves its reference group
                // disabled, and X's model leaves its open-loop clear button disabled.
                Assert.False(H.Get<Control>("GrpCfgRefY").Enabled);
                Assert.False(H.Get<Control>("BtnOpenLoopClearX").Enabled);

                // Index 0 of the port list disconnects X. The shared tabs, such as TabTracking, go
                // disabled even though Y is still connected.
                H.Get<ComboBox>("CmbComPortX").SelectedIndex = 0;
                Assert.Equal("Not Connected", H.Get<Label>("LblConnectedX").Text);
                Assert.False(H.Get<Control>("TabMainX").Enabled);
                Assert.False(H.Get<Control>("TabTracking").Enabled);
            }
        }

        [Fact]
        public void APortWithoutControllerIsLoggedAndThePortOfTheOtherAxisIsTakenFromIt()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (Harness H = new Harness())
            {
                // NextNumber starts at 40 and is incremented before use, so the first StandIn port
                // is /dev/ttyUSB41 and this number cannot clash with one.
                const string Silent = "/dev/ttyUSB39";
                // The far end of this pseudo-terminal only runs sleep, so nothing on the port ever
                // replies.
                Process Pty = Process.Start("socat", "PTY,link=" + Silent + ",raw,echo=0 EXEC:\"sleep 60\"");
                // The link must exist before Connect refreshes the port list, or IndexOf would not
                // find it.
                Harness.WaitUntil(() => File.Exists(Silent), 5000);
                H.Connect("CmbComPortY", Silent);
                Assert.Contains("There is no device on port " + Silent, H.Log);
                Assert.False(H.Get<Control>("TabMainY").Enabled);
                Process.Start("kill", Pty.Id.ToString()).WaitForExit();

                // X takes its port first, and Y then selects that same port. X's combo falls back
                // to "Disconnect", axis 0 loses its Port, and Y connects: the port moves over
                // instead of being shared.
                H.Connect("CmbComPortX", X.Port);
                H.Get<ComboBox>("CmbComPortY").SelectedIndex = H.Get<ComboBox>("CmbComPortY").Items.IndexOf(X.Port);
                Assert.Equal("Disconnect", H.Get<ComboBox>("CmbComPortX").Text);
                Assert.Null(H.Axe(0).Port);
                Assert.Equal("Connected", H.Get<Label>("LblConnectedY").Text);
            }
        }

        [Fact]
        public void PollingShowsStateErrorFlagsAndPositions()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (Harness H = new Harness())
            {
                H.Connect("CmbComPortX", X.Port);
                H.PollUntil(() => H.Get<ToolStripStatusLabel>("LblStatusX").Text.EndsWith("Ready OpenLoop after reset"));

                // Referencing at the positive limit: the TS error word sets bit B2.
                H.Axe(0).DoRFM(16);
                H.PollUntil(() => H.Log.Contains("Axe X, Error : Error B2 (0x0200)"));
                Assert.Equal("STATUS X: connected -> Ready ClosedLoop after referencing", H.Get<ToolStripStatusLabel>("LblStatusX").Text);
                Assert.Equal("16.000000", H.Get<Control>("LblOpenLoopPosX").Text);
                Assert.Equal("X: 16.000000 mm", H.Get<Label>("LblTrackPosX").Text);
            }
        }
    }
}
