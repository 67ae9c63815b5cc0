/*
 * Two end-to-end tests drive the jogging and tracking pages of the main window through a Harness
 * connected to two StandIn stages. They fire key and mouse events on the grids by invoking the
 * grids' protected handlers. Each step changes a control or sends a command, then uses PollUntil
 * to wait on the axis state, so the asserts follow the controllers' asynchronous state changes
 * rather than the order of calls. In these tests Axe(0) answers to the X controls and Axe(1) to
 * the Y controls.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SuperAgilisGUI;
using Xunit;

namespace SuperAgilis.Tests
{
    /// <summary>
    /// The Jogging and Tracking tabs, driven by keys and mouse on their grids.
    /// </summary>
    public class JogTrackingTests
    {
        /// <summary>
        /// Looks up a non-public instance method by name on the control's runtime type, which
        /// includes inherited protected handlers such as OnKeyDown. It then invokes that method
        /// with the one argument, so input arrives without real keyboard or mouse focus. A name
        /// that matches no method makes GetMethod return null, and the Invoke call then throws.
        /// </summary>
        static void Raise(Control Target, string Method, EventArgs Args)
        {
            Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Target, new object[] { Args });
        }

        [Fact]
        public void JogKeysJogAtTheChosenSpeedReleaseStopsAndTogglesAndReverseApply()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (StandIn Y = new StandIn("CONEX-SAG-LS16"))
            using (Harness H = Harness.ConnectedBoth(X, Y))
            {
                // X is put in closed loop first, so the later poll shows that entering the jogging
                // page is what switches it to open loop.
                H.Axe(0).Cmd_OR();
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyClosedLoop);
                H.Call("TabJogging_Enter", null, EventArgs.Empty);
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyOpenLoop);

                Control Grid = H.Get<Control>("JogGrid"), Speed = H.Get<Control>("JogSpeedSelector");
                // Speed 1 is the first of four buttons; the step size slider gives XU first.
                Raise(Speed, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                // The slider value 20 has to be set before the key press, because the jog sends it
                // as XU; the assert below reads it back as -20 and 20.
                H.Get<CtrlSlider>("JogStepSize").SetValue(20);
                Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Up));
                H.PollUntil(() => H.Axe(1).LastStateSimple == EControllerSimpleState.Jogging && H.Axe(1).GetRawEncoderPos() > 0);
                Assert.Equal(Tuple.Create(-20, 20), H.Axe(1).Cmd_GetXU());
                // Only Y reacts to the up key, so X must still be idle in open loop.
                Assert.Equal(EControllerSimpleState.ReadyOpenLoop, H.Axe(0).LastStateSimple);
                Raise(Grid, "OnKeyUp", new KeyEventArgs(Keys.Up));
                // The detailed state separates a stopped jog from other open-loop states, and the
                // simple state cannot show that difference.
                H.PollUntil(() => H.Axe(1).LastState == EControllerState.ReadyOpenLoop_jogging);
                Assert.StartsWith("Y : ", H.Get<Label>("LblJogPosY").Text);

                // Reversed X at speed 4: the right key jogs towards negative positions, also once
                // the up key held before it is released.
                Raise(Speed, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, Speed.Width - 2, 2, 0));
                H.Get<CtrlToggleButton>("ChkReverseX").State = true;
                Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Right));
                // Releasing the up key while right is still held must leave the X jog running, so
                // the poll below still sees X moving negative.
                Raise(Grid, "OnKeyUp", new KeyEventArgs(Keys.Up));
                // Crossing -0.5 is enough to show that X moved in the reversed direction and did
                // not just drift.
                H.PollUntil(() => H.Axe(0).GetRawEncoderPos() < -0.5);
                Raise(Grid, "OnKeyUp", new KeyEventArgs(Keys.Right));
                H.PollUntil(() => H.Axe(0).LastState == EControllerState.ReadyOpenLoop_jogging);

                H.Get<CtrlToggleButton>("ChkJogEnableX").State = false;
                Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Left));
                // This gives a jog that should not happen time to start before the poll checks
                // that X is still stopped.
                Harness.Pump(300);
                H.PollUntil(() => H.Axe(0).LastState == EControllerState.ReadyOpenLoop_jogging);
            }
        }

        [Fact]
        public void TrackingClosesTheLoopMovesByDragWithinTheLimitsZoomsGoesToAndSaves()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (StandIn Y = new StandIn("CONEX-SAG-LS16"))
            using (Harness H = Harness.ConnectedBoth(X, Y))
            {
                H.Get<TabControl>("TabMain").SelectedTab = H.Get<TabPage>("TabTracking");
                // The page is selected and its Enter handler is then called by hand, and entering
                // the page closes the X loop.
                H.Call("TabTracking_Enter", null, EventArgs.Empty);
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyClosedLoop);
                // Y tracking starts switched off, and X shows as not referenced until the
                // reference button is used.
                Assert.False(H.Get<CtrlToggleButton>("ChkTrackingEnableY").State);
                Assert.True(H.Get<Label>("LblTrackingStageNotRefX").Visible);

                // A drag far to the right asks for a target past the limit: it stops at SR.
                Control Grid = H.Get<Control>("GridTracking");
                Raise(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, Grid.Width / 2, Grid.Height / 2, 0));
                Raise(Grid, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, Grid.Width - 1, Grid.Height / 2, 0));
                Raise(Grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, Grid.Width - 1, Grid.Height / 2, 0));
                // The poll allows 15 s for the whole clamped move to end at 16.
                H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 16, 15000);

                string Scale = H.Get<Label>("LblTrackingScale").Text;
                for (int i = 0; i < 20; i++)
                    Raise(Grid, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                Harness.Pump(300);
                Assert.NotEqual(Scale, H.Get<Label>("LblTrackingScale").Text);

                // The prompt for the position name is answered with "Edge". Y shows as "-" in the
                // saved entry because Y tracking is off.
                H.Dialogs.Input = "Edge";
                H.Click("BtnTrackingSavePos_Click", "BtnTrackingSavePos");
                Assert.Equal("Edge (X: 16, Y: -)", H.Get<ComboBox>("CmbTrackingPos").Text);
                H.Axe(0).MoveAbsolute(0);
                H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 0);
                // A right click on the grid goes to the selected saved position, so X travels back
                // from 0 to 16.
                Raise(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 16, 15000);

                H.Click("BtnTrackingExecRef_Click", "BtnTrackingExecRef");
                H.PollUntil(() => H.Axe(0).LastRfs);
                Assert.False(H.Get<Label>("LblTrackingStageNotRefX").Visible);
                // After referencing, the not-referenced label hides and the grid starts showing
                // the X end-of-run marks.
                Assert.True(H.Get<CtrlGridControl>("GridTracking").ShowEORX);

                // STOP on this page stops both axes.
                H.Axe(0).MoveAbsolute(-10);
                H.Axe(1).DoJog(4, 20);
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.MovingClosedLoop &&
                                  H.Axe(1).LastStateSimple == EControllerSimpleState.Jogging);
                // One STOP click must end both the X closed-loop move and the Y jog within 3 s.
                H.Click("BtnStop_Click", "BtnTrackingStop");
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyClosedLoop &&
                                  H.Axe(1).LastStateSimple == EControllerSimpleState.ReadyOpenLoop, 3000);

                H.Axe(0).Cmd_MM(0);
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.Disabled);
                // Switching the toggle off and then back on re-enables the disabled axis, which
                // then comes back in closed loop.
                H.Get<CtrlToggleButton>("ChkTrackingEnableX").State = false;
                H.Get<CtrlToggleButton>("ChkTrackingEnableX").State = true;
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyClosedLoop);
            }
        }
    }
}
