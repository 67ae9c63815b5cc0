using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SuperAgilisGUI;
using SuperAgilisGUI.Properties;
using Xunit;

namespace SuperAgilis.Tests
{
    /// <summary>
    /// The axis tabs, driven through the form's own handlers and controls against the stand-ins.
    /// </summary>
    public class AxisTabTests
    {
        /// <summary>
        /// ModelFeatures lists the first of these models with an encoder and 32 mm of travel, and
        /// the second without an encoder and with 16 mm.
        /// </summary>
        const string WithEncoder = "CONEX-SAG-LS32P", WithoutEncoder = "CONEX-SAG-LS16";

        /// <summary>
        /// Axis 0 is X and axis 1 is Y. The helper returns once that axis has reached
        /// ReadyOpenLoop, the state the tests start from.
        /// </summary>
        static Harness Connected(StandIn Stage, int Axis)
        {
            Harness H = new Harness();
            H.Connect(Axis == 0 ? "CmbComPortX" : "CmbComPortY", Stage.Port);
            H.PollUntil(() => H.Axe(Axis).LastStateSimple == EControllerSimpleState.ReadyOpenLoop);
            return H;
        }

        static void ClosedLoop(Harness H)
        {
            H.Click("BtnMultiAction_Click", "BtnMultiActionX");
            H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyClosedLoop);
        }

        /// <summary>
        /// Sends TP with address 1 straight through the axis's port. The error text is ignored, so
        /// a failed query gives whatever TP left in Pos.
        /// </summary>
        static double Position(Harness H, int Axis)
        {
            double Pos;
            string Err;
            H.Axe(Axis).Port.TP(1, out Pos, out Err);
            return Pos;
        }

        [Fact]
        public void OpenLoopSteppingSendsAmplitudesFrequencyAndSignedStepCount()
        {
            using (StandIn Y = new StandIn(WithoutEncoder))
            using (Harness H = Connected(Y, 1))
            {
                // The test sets a count of 100 steps, a frequency of 3000 and amplitudes −30 and
                // 40. After the move, XU is read back to show that the slider values were sent.
                H.Get<Control>("EdtStepCountY").Text = "100";
                H.Get<CtrlSlider>("SldxfY").SetValue(3000);
                H.Get<CtrlSlider>("SldxuMY").SetValue(-30);
                H.Get<CtrlSlider>("SldxuPY").SetValue(40);
                H.Click("BtnOpenLoopInc_Click", "BtnOpenLoopIncY");
                H.PollUntil(() => H.Get<Control>("LblOpenLoopPosY").Text == "100");
                Assert.Equal(Tuple.Create(-30, 40), H.Axe(1).Cmd_GetXU());

                // The "more" decrement is expected to send the full amplitudes −100 and 100
                // whatever the sliders show. Its 100 steps bring the counter back to 0.
                H.Click("BtnOpenLoopDecMore_Click", "BtnOpenLoopDecMoreY");
                H.PollUntil(() => H.Get<Control>("LblOpenLoopPosY").Text == "0");
                Assert.Equal(Tuple.Create(-100, 100), H.Axe(1).Cmd_GetXU());

                // Reversed, the increment button steps the other way.
                Settings.Default.ReverseY = true;
                H.Click("BtnOpenLoopInc_Click", "BtnOpenLoopIncY");
                // The raw stage count goes to −100 while the label reads 100 again. The label
                // follows the button's sense, and ReverseY flips only what is sent.
                H.PollUntil(() => H.Axe(1).GetRawEncoderPos() == -100);
                Assert.Equal("100", H.Get<Control>("LblOpenLoopPosY").Text);

                // Clear is checked with no wait, so the label must change inside the handler
                // itself.
                H.Click("BtnOpenLoopClear_Click", "BtnOpenLoopClearY");
                Assert.Equal("0", H.Get<Control>("LblOpenLoopPosY").Text);
            }
        }

        [Fact]
        public void FrequencySliderLocksAndRestoresTheAmplitudesOfItsOwnAxisAt1000()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (StandIn Y = new StandIn(WithoutEncoder))
            using (Harness H = Connected(X, 0))
            {
                H.Connect("CmbComPortY", Y.Port);
                CtrlSlider XF = H.Get<CtrlSlider>("SldxfX"), XUM = H.Get<CtrlSlider>("SldxuMX");
                // The minus amplitude slider starts disabled and is enabled at 3000. At 10000 it
                // is disabled and forced to −100. Back at 3000 it is enabled again with the −20
                // chosen before.
                Assert.False(XUM.Enabled);
                XF.SetValue(3000);
                Assert.True(XUM.Enabled);
                XUM.SetValue(-20);
                XF.SetValue(10000);
                Assert.Equal(new object[] { false, -100f }, new object[] { XUM.Enabled, XUM.Value });
                XF.SetValue(3000);
                Assert.Equal(new object[] { true, -20f }, new object[] { XUM.Enabled, XUM.Value });

                // Y crosses on its own while X stays below.
                H.Get<CtrlSlider>("SldxfY").SetValue(3000);
                Assert.True(H.Get<CtrlSlider>("SldxuMY").Enabled);
            }
        }

        [Fact]
        public void ScanEntersSendsTheBarValueAndStops()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (Harness H = Connected(X, 0))
            {
                // For an encoder stage, bar value 10 is expected to show as 0.010000 in the
                // open-loop label, with six decimals like the DigitsCount default.
                CtrlSlider Bar = H.Get<CtrlSlider>("BarScanX");
                H.Click("BtnEnterScanClick", "BtnEnterScanX");
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.Scanning);
                Assert.True(Bar.Enabled);
                Bar.SetValue(10);
                H.PollUntil(() => H.Get<Control>("LblOpenLoopPosX").Text == "0.010000");

                // A second click on the same button leaves scanning. The bar is then expected to
                // be disabled and back at 0, and the button to read Enter Scan again.
                H.Click("BtnEnterScanClick", "BtnEnterScanX");
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyOpenLoop);
                Assert.Equal(new object[] { false, 0f, "Enter Scan" }, new object[] { Bar.Enabled, Bar.Value, H.Get<Control>("BtnEnterScanX").Text });
            }
        }

        [Fact]
        public void MultiActionSwitchesLoopsByStateAndStopAndResetReachTheController()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (Harness H = Connected(X, 0))
            {
                ClosedLoop(H);
                Assert.Equal("Activate Open Loop", H.Get<Control>("BtnMultiActionX").Text);
                Assert.True(H.Get<Control>("PanelClosedLoopX").Enabled);
                Assert.False(H.Get<Control>("PanelOpenLoopX").Enabled);

                // MM0 is sent past the form to disable the closed loop. The button then offers to
                // enable it again, and one click is expected to give ReadyClosedLoop_disable.
                H.Axe(0).Cmd_MM(0);
                H.PollUntil(() => H.Get<Control>("BtnMultiActionX").Text == "Error! Enable CL");
                H.Click("BtnMultiAction_Click", "BtnMultiActionX");
                H.PollUntil(() => H.Axe(0).LastState == EControllerState.ReadyClosedLoop_disable);

                // From the closed loop, the same button returns the axis to open loop and enables
                // the open-loop panel.
                H.Click("BtnMultiAction_Click", "BtnMultiActionX");
                H.PollUntil(() => H.Axe(0).LastState == EControllerState.ReadyOpenLoop);
                Assert.True(H.Get<Control>("PanelOpenLoopX").Enabled);

                // A scan is entered directly on the axis. The button is expected to take the axis
                // from scanning straight to the closed loop.
                H.Axe(0).Cmd_XS();
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.Scanning);
                H.Click("BtnMultiAction_Click", "BtnMultiActionX");
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.ReadyClosedLoop);

                // Stop during a 10 mm move is expected to give ReadyClosedLoop_movingcl with the
                // stage short of 10. Reset then gives ReadyOpenLoop_reset.
                H.Axe(0).MoveAbsolute(10);
                H.Click("BtnStop_Click", "BtnStopX");
                H.PollUntil(() => H.Axe(0).LastState == EControllerState.ReadyClosedLoop_movingcl);
                Assert.True(Position(H, 0) < 10);
                H.Click("BtnReset_Click", "BtnResetX");
                H.PollUntil(() => H.Axe(0).LastState == EControllerState.ReadyOpenLoop_reset);
            }
        }

        [Fact]
        public void MultiActionNeedsAnEncoderToCloseTheLoop()
        {
            using (StandIn Y = new StandIn(WithoutEncoder))
            using (Harness H = Connected(Y, 1))
            {
                // Without an encoder the button stays disabled, so the closed loop cannot be
                // requested from the form.
                Assert.False(H.Get<Control>("BtnMultiActionY").Enabled);
            }
        }

        [Fact]
        public void ClosedLoopMovesRelativeReversedAbsoluteAndOutsideTheLimits()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (Harness H = Connected(X, 0))
            {
                ClosedLoop(H);
                // A 2 mm increment is checked on the tracking label, which shows six decimals and
                // the unit.
                H.Get<Control>("EdtIncrementalMotionX").Text = "2";
                H.Click("BtnClosedLoopInc_Click", "BtnClosedLoopIncX");
                H.PollUntil(() => H.Get<Label>("LblTrackPosX").Text == "X: 2.000000 mm");

                // With ReverseX set, the same increment moves by −2, so the position returns to 0.
                Settings.Default.ReverseX = true;
                H.Click("BtnClosedLoopInc_Click", "BtnClosedLoopIncX");
                H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 0);

                // Going to position 2 with value 3 is expected to update the private CurrentPos of
                // the full position bar as well.
                H.Get<CtrlSpinner>("SpinTargetPos2X").Value = 3;
                H.Click("BtnGoPos2_Click", "BtnGoPos2X");
                H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 3);
                Assert.Equal(3.0, Harness.Field(H.Get<CtrlFullPositionBar>("FullPosBarX"), "CurrentPos"));

                // Target 20 is expected to be refused, with the limits error text logged as soon
                // as the handler returns. The stage stays at 3.
                H.Get<CtrlSpinner>("SpinTargetPos1X").Value = 20;
                H.Click("BtnGoPos1_Click", "BtnGoPos1X");
                Assert.Contains("Axe X, Command PA20.000000 : Target outside the travel limits", H.Log);
                Assert.Equal(3.0, Position(H, 0));
            }
        }

        [Fact]
        public void ReferencingByTheChosenModeMarksTheAxisReferenced()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (Harness H = Connected(X, 0))
            {
                ClosedLoop(H);
                CtrlGridControl Grid = H.Get<CtrlGridControl>("GridTracking");
                // In RFM mode with value 5, referencing sets the position to 5 and marks the axis
                // referenced. The grid then shows the end-of-run markers for X.
                H.Get<RadioButton>("RdioRefRFMX").Checked = true;
                H.Get<Control>("EdtRFMX").Text = "5";
                H.Click("BtnRFM_Click", "BtnReferencingX");
                H.PollUntil(() => H.Axe(0).LastRfs);
                Assert.Equal(5.0, Position(H, 0));
                Assert.True(Grid.ShowEORX);
                Assert.Contains("Axe X, Command RFM5.000000 : No error", H.Log);

                // With the RFM radio unchecked, the same button runs the other referencing mode,
                // which is expected to leave the raw position at 0.
                H.Get<RadioButton>("RdioRefRFMX").Checked = false;
                H.Click("BtnRFM_Click", "BtnReferencingX");
                H.PollUntil(() => H.Axe(0).GetRawEncoderPos() == 0);
            }
        }

        [Fact]
        public void EndOfRunLimitsAreSetAndShownAsReadBackSwappedWhenReversed()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (Harness H = Connected(X, 0))
            {
                ClosedLoop(H);
                // Limits −5 and 6 are expected to survive the read back, and to reach the position
                // bar and the grid's maximum for X.
                H.Get<CtrlSpinner>("SpinMinEORX").Value = -5;
                H.Get<CtrlSpinner>("SpinMaxEORX").Value = 6;
                H.Click("BtnSetEndOfRun_Click", "BtnSetEndOfRunX");
                Assert.Equal(new[] { -5.0, 6.0 }, new[] { H.Get<CtrlSpinner>("SpinMinEORX").Value, H.Get<CtrlSpinner>("SpinMaxEORX").Value });
                CtrlFullPositionBar Bar = H.Get<CtrlFullPositionBar>("FullPosBarX");
                Assert.Equal(new object[] { -5.0, 6.0 }, new[] { Harness.Field(Bar, "TravelMin"), Harness.Field(Bar, "TravelMax") });
                Assert.Equal(6.0, Harness.Field(H.Get<CtrlGridControl>("GridTracking"), "EorMaxX"));

                // Turning reverse on is expected to swap the bar's minimum and maximum.
                H.Get<CtrlToggleButton>("ChkReverseX").State = true;
                Assert.Equal(new object[] { 6.0, -5.0 }, new[] { Harness.Field(Bar, "TravelMin"), Harness.Field(Bar, "TravelMax") });
            }
        }

        [Fact]
        public void MotionCycleRunsTheCountStartingAwayFromTheTargetItSitsOn()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (Harness H = Connected(X, 0))
            {
                ClosedLoop(H);
                // Two cycles run between 0 and 1, with a dwell of 0.1 s.
                H.Get<CtrlSpinner>("SpinTargetPos1X").Value = 0;
                H.Get<CtrlSpinner>("SpinTargetPos2X").Value = 1;
                H.Get<CtrlSpinner>("SpinCycleCountX").Value = 2;
                H.Get<CtrlSpinner>("SpinDwellTimeX").Value = 0.1;
                H.Click("BtnRunCycle_Click", "BtnRunCycleX");
                Assert.Equal("Stop Cycle", H.Get<Control>("BtnRunCycleX").Text);
                // Waits up to 30 s for the end message, then calls Pump(100) before reading the
                // button text and the cycle counter.
                Harness.WaitUntil(() => H.Log.Contains("Motion Cycle ended"), 30000);
                Harness.Pump(100);

                Assert.Equal("Run Cycle", H.Get<Control>("BtnRunCycleX").Text);
                Assert.Equal("2", H.Get<Control>("EdtCurrentCycleX").Text);
                string Log = H.Log;
                // PA1 is expected before PA0, so the first move goes to the target the stage is
                // not on. Two cycles with two targets each give the four PA commands.
                Assert.True(Log.IndexOf("PA1.000000") < Log.IndexOf("PA0.000000"));
                Assert.Equal(4, Log.Split('\n').Count(l => l.Contains("Command PA")));
            }
        }

        [Fact]
        public void ARunningCycleStopsOnClickAndWhenTheWindowCloses()
        {
            using (StandIn X = new StandIn(WithEncoder))
            using (Harness H = Connected(X, 0))
            {
                ClosedLoop(H);
                H.Get<CtrlSpinner>("SpinTargetPos2X").Value = 10;
                H.Get<CtrlSpinner>("SpinCycleCountX").Value = 100;
                H.Click("BtnRunCycle_Click", "BtnRunCycleX");
                // Stopped while no polling updates the state, which then stays MovingClosedLoop.
                H.PollUntil(() => H.Axe(0).LastStateSimple == EControllerSimpleState.MovingClosedLoop);
                // With the refresh timer off, the state is never polled again. The stop must
                // therefore complete without seeing a state change, and it is detected by the
                // first slot of CycleThreads turning null.
                H.Get<System.Windows.Forms.Timer>("TmrRefresh").Enabled = false;
                H.Click("BtnRunCycle_Click", "BtnRunCycleX");
                Harness.WaitUntil(() => H.Get<Thread[]>("CycleThreads")[0] == null, 10000);
                H.Get<System.Windows.Forms.Timer>("TmrRefresh").Enabled = true;

                // A new cycle is started and its thread kept. Closing the form while it runs must
                // end that thread within 10 s.
                H.Click("BtnRunCycle_Click", "BtnRunCycleX");
                Thread Cycle = H.Get<Thread[]>("CycleThreads")[0];
                H.Form.Close();
                Harness.WaitUntil(() => !Cycle.IsAlive, 10000);
            }
        }

        [Fact]
        public void SavedPositionsAreNamedRenamedVisitedDeletedAndKeptAcrossRestarts()
        {
            using (StandIn X = new StandIn(WithEncoder))
            {
                using (Harness H = Connected(X, 0))
                {
                    ClosedLoop(H);
                    H.Axe(0).MoveAbsolute(1.5);
                    H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 1.5);
                    // The input text answers the name dialogs, so the position is saved as Home
                    // and then renamed Work. Y shows "-" because it was never connected, and
                    // NamedPosition prints NaN that way.
                    H.Dialogs.Input = "Home";
                    H.Click("BtnSavePos_Click", "BtnSavePosX");
                    H.Dialogs.Input = "Work";
                    H.Click("BtnRenameSavedPos_Click", "BtnRenameSavedPosX");
                    // All three combo boxes are expected to list the same saved positions.
                    foreach (string Combo in new[] { "CmbSavedPosX", "CmbSavedPosY", "CmbTrackingPos" })
                        Assert.Equal(new[] { "Work (X: 1.5, Y: -)" }, H.Get<ComboBox>(Combo).Items.Cast<string>());

                    H.Axe(0).MoveAbsolute(0);
                    H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 0);
                    // Goto from the tracking tab is expected to bring X back to 1.5 from 0.
                    H.Click("BtnGoToSavedPos_Click", "BtnTrackingGoto");
                    H.PollUntil(() => H.Axe(0).GetClosedLoopPosition() == 1.5);
                    H.Dialogs.Input = "Spare";
                    H.Click("BtnSavePos_Click", "BtnSavePosX");
                }
                // Reload drops any values held only in memory, so the second form sees the
                // positions only if they were saved.
                Settings.Default.Reload();
                using (Harness H = new Harness(false))
                {
                    Assert.Equal(new[] { "Work (X: 1.5, Y: -)", "Spare (X: 1.5, Y: -)" }, H.Get<ComboBox>("CmbSavedPosY").Items.Cast<string>());
                    // Two deletes on the Y tab are expected to empty the shared list, so both
                    // entries are removed.
                    H.Click("BtnDeletePos_Click", "BtnDeletePosY");
                    H.Click("BtnDeletePos_Click", "BtnDeletePosY");
                    Assert.Empty(H.Get<List<NamedPosition>>("LstPosition"));

                    // An empty list: nothing to rename, delete or go to.
                    H.Click("BtnRenameSavedPos_Click", "BtnRenameSavedPosX");
                    H.Click("BtnDeletePos_Click", "BtnDeletePosX");
                    H.Click("BtnGoToSavedPos_Click", "BtnGoToSavedPosX");
                    // Pump(300) lets any dialog appear before the check that none was shown.
                    Harness.Pump(300);
                    Assert.Empty(H.Dialogs.Texts);
                }
            }
        }

        [Fact]
        public void IntegerBoxesRefuseOtherTextWithTheirMessage()
        {
            using (Harness H = new Harness())
            {
                // Each case gives the validating handler, the box, a text it should refuse and
                // part of the expected message. 1.5 fails the integer check and 0 fails the
                // positive check.
                foreach (var Case in new[] { Tuple.Create("TextBoxValidatingInt", "EdtRFMX", "1.5", "please enter an integer"),
                                             Tuple.Create("TextBoxValidatingPositiveInt", "EdtStepCountX", "0", "please enter a positive integer") })
                {
                    Control Box = H.Get<Control>(Case.Item2);
                    Box.Text = Case.Item3;
                    // The handler is called directly with a new CancelEventArgs. Cancel set to
                    // true is what keeps focus in a WinForms box during validation.
                    CancelEventArgs E = new CancelEventArgs();
                    H.Call(Case.Item1, Box, E);
                    Assert.True(E.Cancel);
                    Assert.Contains(Case.Item4, H.Dialogs.Texts.Last());
                    Box.Text = "1";
                }
            }
        }
    }
}
