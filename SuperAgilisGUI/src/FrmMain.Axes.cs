/*
 * Handles the per-axis controls of the main window for a two-axis motion controller: connecting
 * each axis to a COM port, open-loop stepping, scanning, jogging, closed-loop tracking,
 * referencing and repeated motion cycles. Most handlers read the axis index (0 or 1) from the
 * sender's Tag and use it to pick the matching entry in Axe and in parallel per-axis control
 * arrays, so the two indices must line up across all of them. Device state comes back through
 * callbacks such as OnControllerStateChanged and the position-changed handlers, with TmrRefresh
 * polling both axes. A motion cycle runs on its own thread per axis and works with the UI through
 * CycleActive flags, a lock on CycleThreads and Invoke calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using CommandInterfaceSuperAGILIS;


namespace SuperAgilisGUI
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Reconnects one axis to the port chosen in its combo. The axis first drops to
        /// disconnected mode and its previous port is closed. Unless "Disconnect" was picked, a new
        /// port object is then opened and probed. Only when both the open and the probe succeed is
        /// the port remembered in settings and the axis switched to connected mode; otherwise the
        /// label goes back to "Not connected".
        /// </summary>
        private void CmbComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's Tag holds the axis index, which selects the entry in Axe and in every
            // per-axis control array below.
            ComboBox Cmb = (ComboBox) sender;
            int CurAxe = (int) Cmb.Tag;
            SwitchToDisconnectedMode(CurAxe);
            // Open Com port

            try
            {
                // Any exception from closing the old port is caught and ignored. Port is replaced
                // below anyway when a real port is chosen.
                if (Axe[CurAxe].Port != null)
                {
                    Axe[CurAxe].Port.CloseInstrument();
                }
                Axe[CurAxe].Port = null;
            }
            catch (Exception)
            {

            }

            
            string ComToOpen = Cmb.Text;
            if (ComToOpen != "Disconnect")
            {
                // Check that the port is not already used by the other axis.

                int axeOther = (CurAxe + 1) % 2;
                // If the other axis shows the same port, its combo is reset to its first entry.
                // That raises that combo's own handler, which closes the other axis's port before
                // this axis opens it.
                if (ComToOpen == CmbComPort[axeOther].Text)
                {
                    CmbComPort[axeOther].SelectedIndex = 0;
                }
                Axe[CurAxe].Port = new SuperAGILIS();

                LblCon[CurAxe].Text = "Connecting...";
                // A nonzero return from OpenInstrument means the port could not be opened, and the
                // axis stays disconnected.
                if (Axe[CurAxe].Port.OpenInstrument(Cmb.Text) != 0)
                {
                    LogMsg(ELogType.LogError, "Unable to open port " + Cmb.Text);
                    LblCon[CurAxe].Text = "Not connected";
                    return;
                }

                // A port can open with no controller behind it, so the axis is probed before the
                // UI is enabled. If nothing answers, the port is closed again.
                if (Axe[CurAxe].IsInstrumentOnPort())
                {
                    if (CurAxe == 0)
                    {
                        Properties.Settings.Default.LastComX = Cmb.Text;
                    }
                    else
                    {
                        Properties.Settings.Default.LastComY = Cmb.Text;
                    }
                    SwitchToConnectedMode(CurAxe);
                }
                else
                {
                    LogMsg(ELogType.LogError, "There is no device on port " + Cmb.Text);

                    Axe[CurAxe].Port.CloseInstrument();
                    LblCon[CurAxe].Text = "Not connected";
                }
            }
        }



        /// <summary>
        /// Enables the UI for a newly connected axis and then queries the device. ID_Get returns
        /// the model string from which Features is derived. DB_Get fills the axis's precision
        /// limits, and Cmd_GetXU gives the amplitude pair kept for the open-loop sliders.
        /// Features.Encoder then decides whether the tracking, open-loop clear and referencing
        /// controls are offered for this axis.
        /// </summary>
        private void SwitchToConnectedMode(int CurAxe)
        {
            
            TabMains[CurAxe].Enabled = true;
            TabDiagnostics.Enabled = true;
            TabJogging.Enabled = true;
            TmrRefresh.Enabled = true;
            if (CurAxe == 0)
            {
                Properties.Settings.Default.LastComX = CmbComPortX.Text;
                LogMsg(ELogType.LogInfo, Axe[CurAxe].Name + " : Instrument connected to " + CmbComPortX.Text);
            }
            else
            {
                Properties.Settings.Default.LastComY = CmbComPortY.Text;
                LogMsg(ELogType.LogInfo, Axe[CurAxe].Name + " : Instrument connected to " + CmbComPortY.Text);
            }
            LblStatus[CurAxe].Text = "STATUS " + Axe[CurAxe].Name + ": Connected";
            LblCon[CurAxe].ForeColor = Color.Green;
            LblCon[CurAxe].Text = "Connected";
            
            string StringOut, strError;
            if (Axe[CurAxe].Port.ID_Get(1, out StringOut, out strError) !=
                0)
            {
                LogMsg(ELogType.LogError, "Error ID : " + strError);
            }
            else
            {
                Axe[CurAxe].Features = ModelFeatures.GetModelFeatures(StringOut);
                LogMsg(ELogType.LogInfo, "Device ID : " + StringOut);
            }
            
            // PrecisionLimitNeg and PrecisionLimitPos filled here are the tolerances that
            // CycleThreadFunc passes to IsDoubleEqual to detect arrival at a target.
            if (Axe[CurAxe].Port.DB_Get(1, out Axe[CurAxe].PrecisionLimitNeg,
                           out Axe[CurAxe].PrecisionLimitPos, out strError) != 0)
            {
                LogMsg(ELogType.LogError, "Error ID : " + strError);
            }
            else
            {
                Axe[CurAxe].Features = ModelFeatures.GetModelFeatures(StringOut);
                LogMsg(ELogType.LogInfo, "Device ID : " + StringOut);
            }

            // Item1 and Item2 are stored as the saved amplitudes that SldXF_OnValueChanged
            // restores when the frequency drops back to 1000 or below, while the sliders
            // themselves show -100 and 100. Item2 also seeds the jog step size.
            Tuple<int, int> XupXdn = Axe[CurAxe].Cmd_GetXU();
            JogStepSize.Value = XupXdn.Item2;

            SavedXUM[CurAxe] = XupXdn.Item1;
            SavedXUP[CurAxe] = XupXdn.Item2;
            SldXUM[CurAxe].SetValue(-100, false);
            SldXUP[CurAxe].SetValue(100, false);

            ChkJogEnabled[CurAxe].Enabled = true;
            ChkJogEnabled[CurAxe].State = true;
            ChkTrackingEnable[CurAxe].Enabled = true;
            ChkTrackingEnable[CurAxe].State =true;
            // Make Tracking available only in Close Loop !  
            if (CurAxe == 0)
            {
                GridTracking.SetDisableX(!Axe[CurAxe].Features.Encoder);
                BtnOpenLoopClearX.Enabled = !Axe[CurAxe].Features.Encoder;
                GrpCfgRefX.Enabled = Axe[CurAxe].Features.Encoder;
            }
            else
            {
                GridTracking.SetDisableY(!Axe[CurAxe].Features.Encoder);
                BtnOpenLoopClearY.Enabled = !Axe[CurAxe].Features.Encoder;
                GrpCfgRefY.Enabled = Axe[CurAxe].Features.Encoder;
            }

            // The tracking tab stays available while either axis has an encoder, so connecting an
            // axis without one does not hide it for the other axis.
            int OtherAxe = (CurAxe + 1) % 2;

            TabTracking.Enabled = Axe[CurAxe].Features.Encoder || Axe[OtherAxe].Features.Encoder;
            
            // RefreshEOR reloads the limits of both axes, not only the one just connected.
            RefreshEOR();

        }

        /// <summary>
        /// Puts one axis into the disconnected display state and decides which shared UI stays on.
        /// Whether the other axis is connected is read from whether its main tab is enabled.
        /// TabMains[i].Enabled therefore acts as the connection flag and has to match the real
        /// connection state for this to work.
        /// </summary>
        private void SwitchToDisconnectedMode(int CurAxe)
        {
            LblStatus[CurAxe].Text = "STATUS " + Axe[CurAxe].Name + ": Not Connected";
            LblCon[CurAxe].ForeColor = Color.Red;
            LblCon[CurAxe].Text = "Not Connected";

            // The refresh timer and the tabs of both axes stay on while the other axis is
            // connected; else they stop until an axis connects.
            int OtherAxe = (CurAxe + 1) % 2;
            bool OtherConnected = TabMains[OtherAxe].Enabled;
            TmrRefresh.Enabled = OtherConnected;

            TabMains[CurAxe].Enabled = false;
            TabDiagnostics.Enabled = OtherConnected;
            // Tracking stays on only when the remaining axis has an encoder, the same rule used
            // when an axis connects.
            TabTracking.Enabled = OtherConnected && Axe[OtherAxe].Features.Encoder;
            TabJogging.Enabled = OtherConnected;


            // Turn off TRACKING
            if (CurAxe == 0)
            {
                GridTracking.SetDisableX(true);
                GridTracking.ShowEORX = false;
            }
            else
            {
                GridTracking.SetDisableY(true);
                GridTracking.ShowEORY = false;
            }

            // Jog and tracking boxes for this axis are cleared and greyed, so neither grid drives
            // an axis that has no port.
            ChkJogEnabled[CurAxe].Enabled = false;
            ChkJogEnabled[CurAxe].State = false;
            ChkTrackingEnable[CurAxe].Enabled = false;
            ChkTrackingEnable[CurAxe].State = false;
        }



        /// <summary>
        /// Validating handler that accepts any text int.TryParse accepts. Setting e.Cancel keeps
        /// the focus in the box: "12" and "-4" pass, while "1.5" or an empty box fail and show the
        /// error dialog.
        /// </summary>
        private void TextBoxValidatingInt(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CtrlTextBox tb = (CtrlTextBox)sender;

            e.Cancel = false;

            int n;
            if (!int.TryParse(tb.Text, out n)) e.Cancel = true;

            if (e.Cancel)
                MessageBox.Show("please enter an integer",
                                "Input error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same check, but the value must also be above zero: "0" and "-3" fail, "5" passes.
        /// </summary>
        private void TextBoxValidatingPositiveInt(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CtrlTextBox tb = (CtrlTextBox)sender;

            e.Cancel = false;

            int n;
            if (int.TryParse(tb.Text, out n))
            {
                if (n <= 0) e.Cancel = true;
            }
            else e.Cancel = true;

            if (e.Cancel)
                MessageBox.Show("please enter a positive integer",
                                "Input error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }



        private void BtnReset_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            Axe[CurAxe].Cmd_Reset();
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            Axe[CurAxe].Cmd_ST();
            // The STOP of the tracking page stops both axes.
            if (sender == BtnTrackingStop)
                Axe[1].Cmd_ST();
        }


        /// <summary>
        /// A single button whose action follows the axis's last simplified state, matching the
        /// label that OnControllerStateChanged gives it. From ReadyOpenLoop it sends Cmd_OR; from
        /// Scanning it stops and then sends Cmd_OR. From ReadyClosedLoop it sends Cmd_OL and
        /// re-zeroes; from Disabled it sends Cmd_MM(1). While Jogging, or in any state not listed,
        /// it does nothing.
        /// </summary>
        private void BtnMultiAction_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;

            switch (Axe[CurAxe].LastStateSimple)     // Switch between semaphore states
            {
                case EControllerSimpleState.ReadyOpenLoop:
                    // When SuperAGILIS is powered on, or when "RS" is sent, the motor power is cut
                    // by default; to turn it on, the open loop "OR" command must be sent 
                    Axe[CurAxe].Cmd_OR();
                    break;
                

                case EControllerSimpleState.Scanning:
                    Axe[CurAxe].Cmd_ST();  // Stop
                    Axe[CurAxe].Cmd_OR();  // Switch to OpenLoop ON state
                    break;

                case EControllerSimpleState.ReadyClosedLoop:
                    // Switch to Open Loop Power ON mode
                    Axe[CurAxe].Cmd_OL();
                    /* After calling open loop, set zero position at current encoder value */
                    Axe[CurAxe].ResetZeroPos(Axe[CurAxe].GetRawEncoderPos());
                    break;
                case EControllerSimpleState.Disabled:
                    Axe[CurAxe].Cmd_MM(1);
                    break;
                case EControllerSimpleState.Jogging:
                    break;


                
            }
        }


        /// <summary>
        /// Called with an axis whose state changed. It updates the status text, logs each error
        /// flag that is set, and configures the multi-action button and the open- and closed-loop
        /// panels. States other than the three checked below leave the button and panels as they
        /// were.
        /// </summary>
        private void OnControllerStateChanged(AxeInfo Ax)
        {
            Console.WriteLine(Ax.LastState);




            LblStatus[Ax.AxeNum].Text = "STATUS " + Ax.Name + ": connected -> " + Ax.LastState.GetEnumDescription();
            // Check System error

            if (Ax.TsErrorCode != EControllerError.NoError)
            {

                EControllerError Err = Ax.TsErrorCode;
                // TsErrorCode is treated as a bit set: every enum member whose bits are all
                // present in the code is logged. For example, a code of 0b0101 logs the members
                // 0b0001 and 0b0100 separately.
                foreach (EControllerError iErr in Enum.GetValues(typeof(EControllerError)))
                {
                    if ((Err & iErr) == iErr)
                        LogMsg(ELogType.LogError, "Axe " + Ax.Name + ", Error : " + iErr.GetEnumDescription());
                }
            }

            // The button offers closed loop here, so it is enabled only when the axis has an
            // encoder.
            if (Ax.LastStateSimple == EControllerSimpleState.ReadyOpenLoop)
            {
                BtnMultiAction[Ax.AxeNum].Text = "Activate Closed Loop";
                BtnMultiAction[Ax.AxeNum].Enabled = Ax.Features.Encoder;
                PanelOpenLoop[Ax.AxeNum].Enabled = true;
                PanelClosedLoop[Ax.AxeNum].Enabled = false;
            }
            if (Ax.LastStateSimple == EControllerSimpleState.ReadyClosedLoop)
            {
                BtnMultiAction[Ax.AxeNum].Text = "Activate Open Loop";
                PanelOpenLoop[Ax.AxeNum].Enabled = false;
                PanelClosedLoop[Ax.AxeNum].Enabled = true;
            }
            if (Ax.LastStateSimple == EControllerSimpleState.Disabled)
            {
                BtnMultiAction[Ax.AxeNum].Text = "Error! Enable CL";
                PanelOpenLoop[Ax.AxeNum].Enabled = false;
                PanelClosedLoop[Ax.AxeNum].Enabled = false;
            }
        }


        /// <summary>
        /// Polls both axes on every tick. The connected or not-connected case is left to
        /// RefreshAxeInfoFromDevice.
        /// </summary>
        private void TmrRefresh_Tick(object sender, EventArgs e)
        {
            // Cycle on the two axe
            for (int i = 0; i < 2; ++i)
            {
                Axe[i].RefreshAxeInfoFromDevice();
            }
        }


        /// <summary>
        /// Shows the relative position, sign-flipped for an axis marked reversed in settings. With
        /// an encoder, values get DigitsCount decimals. Without one they are cast to int, which
        /// truncates toward zero: 12.8 shows as 12 and -3.7 as -3. The same text is copied to the
        /// jog label.
        /// </summary>
        private void OnOpenLoopTraveledPosChanged(AxeInfo Ax)
        {
            double DisplayMul = GetReversedAxeMul(Ax.AxeNum);

            double val = Ax.GetEncoderPosRelative() * DisplayMul;

            if (Ax.Features.Encoder)
            {
                LblOpenLoopPos[Ax.AxeNum].Text = val.ToString("F" + Properties.Settings.Default.DigitsCount);
                LblRealPos[Ax.AxeNum].Text = "Encoder Pos : "+Ax.GetRawEncoderPos().ToString("F" +  Properties.Settings.Default.DigitsCount);
            }
            else
            {
                LblOpenLoopPos[Ax.AxeNum].Text = ((int)val).ToString();
                LblRealPos[Ax.AxeNum].Text = "Encoder Pos : " + ((int)Ax.GetRawEncoderPos()).ToString() ;
            }
            if (Ax.AxeNum == 0)
            {
                GridTracking.SetCurX(val);
            }
            else
            {
                GridTracking.SetCurY(val);
            }
            LblJogPos[Ax.AxeNum].Text = Ax.Name + " : " + LblOpenLoopPos[Ax.AxeNum].Text;
        }

        /// <summary>
        /// Makes the current raw encoder reading the new zero, so the relative position shown
        /// afterwards starts from 0.
        /// </summary>
        private void BtnOpenLoopClear_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            Axe[CurAxe].ResetZeroPos(Axe[CurAxe].GetRawEncoderPos());
        }

        /// <summary>
        /// Returns -1 when settings mark that axis reversed, and 1 otherwise; any index other than
        /// 0 or 1 also gives 1. It flips both displayed positions and commanded move directions, so
        /// the Inc and Dec buttons follow the displayed sign.
        /// </summary>
        private int GetReversedAxeMul(int Axe)
        {
            int DisplayMul = 1;
            if ((Axe == 0) && Properties.Settings.Default.ReverseX)
                DisplayMul = -1;
            if ((Axe == 1) && Properties.Settings.Default.ReverseY)
                DisplayMul = -1;
            return DisplayMul;
        }

        private void SldXF_OnValueChanged(object sender, float Value)
        {
            int CurAxe = (int)((Control)sender).Tag;

            // Above a skewed frequency of 1000, the amplitude sliders are locked at -100 and 100
            // and their user values are kept aside. Dropping back to 1000 or below restores them.
            // IsAbove, one flag per axis, makes each change happen only once per crossing.
            int FSkewed = (int)SldXF[CurAxe].SkewedVal;
            if (FSkewed <= 1000 && IsAbove[CurAxe])
            {
                SldXUM[CurAxe].Enabled = true;
                SldXUP[CurAxe].Enabled = true;
                SldXUM[CurAxe].SetValue(SavedXUM[CurAxe], false);
                SldXUP[CurAxe].SetValue(SavedXUP[CurAxe], false);
                IsAbove[CurAxe] = false;
            }
            if (FSkewed > 1000 && !IsAbove[CurAxe])
            {
                SldXUM[CurAxe].Enabled = false;
                SldXUP[CurAxe].Enabled = false;
                // The user values are read before the sliders are forced to -100 and 100, so they
                // are not lost.
                SavedXUM[CurAxe] = (int)SldXUM[CurAxe].Value;
                SavedXUP[CurAxe] = (int)SldXUP[CurAxe].Value;
                SldXUM[CurAxe].SetValue(-100, false);
                SldXUP[CurAxe].SetValue(100, false);
                IsAbove[CurAxe] = true;
            }
        }

        /// <summary>
        /// Amplitude edits are recorded only while the frequency is at or below 1000. Above that
        /// the sliders are locked at -100 and 100, and those forced values must not overwrite the
        /// saved ones.
        /// </summary>
        private void SldXU_OnValueChanged(object sender, float Value)
        {
            int CurAxe = (int)((Control)sender).Tag;

            int FSkewed = (int)SldXF[CurAxe].SkewedVal;
            if (FSkewed <= 1000)
            {
                SavedXUM[CurAxe] = (int)SldXUM[CurAxe].Value;
                SavedXUP[CurAxe] = (int)SldXUP[CurAxe].Value;
            }
        }

        /// <summary>
        /// Moves by the step count in the negative display direction at the skewed frequency.
        /// Slider amplitudes are sent only at or below 1000, the range where the sliders can be
        /// edited; above it no amplitude is sent before the move. int.Parse throws if the step box
        /// does not hold an integer. Example: 50 steps on a reversed axis becomes MoveStepping(f,
        /// 50).
        /// </summary>
        private void BtnOpenLoopDec_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            int Steps = int.Parse(EdtStepCount[CurAxe].Text);
            int FSkewed = (int)SldXF[CurAxe].SkewedVal;
            if (FSkewed <= 1000)
            {
                Axe[CurAxe].Cmd_SetXU((int)SldXUM[CurAxe].Value, (int)SldXUP[CurAxe].Value);
            }
            Axe[CurAxe].MoveStepping(FSkewed, -Steps * GetReversedAxeMul(CurAxe));
        }

        /// <summary>
        /// Positive counterpart of the decrement handler: 50 steps on a reversed axis becomes
        /// MoveStepping(f, -50).
        /// </summary>
        private void BtnOpenLoopInc_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            int Steps = int.Parse(EdtStepCount[CurAxe].Text);
            int FSkewed = (int)SldXF[CurAxe].SkewedVal;
            if (FSkewed <= 1000)
            {
                Axe[CurAxe].Cmd_SetXU((int)SldXUM[CurAxe].Value, (int)SldXUP[CurAxe].Value);
            }
            Axe[CurAxe].MoveStepping(FSkewed, Steps * GetReversedAxeMul(CurAxe));
        }

        /// <summary>
        /// Fast variant that uses a fixed frequency of 10000 with amplitudes -100 and 100, the same
        /// values the sliders are locked at above 1000.
        /// </summary>
        private void BtnOpenLoopDecMore_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            int Steps = int.Parse(EdtStepCount[CurAxe].Text);
            int FSkewed = 10000;

            Axe[CurAxe].Cmd_SetXU(-100, 100);

            Axe[CurAxe].MoveStepping(FSkewed, -Steps * GetReversedAxeMul(CurAxe));
        }

        /// <summary>
        /// Positive fast variant, with the same fixed frequency and amplitudes.
        /// </summary>
        private void BtnOpenLoopIncMore_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            int Steps = int.Parse(EdtStepCount[CurAxe].Text);
            int FSkewed = 10000;
            Axe[CurAxe].Cmd_SetXU(-100, 100);
            Axe[CurAxe].MoveStepping(FSkewed, Steps * GetReversedAxeMul(CurAxe));
        }


        /// <summary>
        /// Toggles scanning for one axis based on the last reported state. Stopping greys the scan
        /// slider and resets it to 0. Starting sends Cmd_XS and enables the slider from 0.
        /// </summary>
        private void BtnEnterScanClick(object sender, EventArgs Evt)
        {
            int CurAxe = ((int)((Control)sender).Tag);
            if (Axe[CurAxe].LastStateSimple == EControllerSimpleState.Scanning)
            {
                BtnEnterScan[CurAxe].Text = "Enter Scan";
                Axe[CurAxe].Cmd_ST();
                BarScan[CurAxe].Enabled = false;
                BarScan[CurAxe].SetValue(0, false);
            }
            else
            {
                // Send Start Scan Command
                BtnEnterScan[CurAxe].Text = "Stop Scan";
                Axe[CurAxe].Cmd_XS();
                BarScan[CurAxe].Enabled = true;
                BarScan[CurAxe].Value = 0;
            }

        }

        /// <summary>
        /// Sends the slider's current Value for this axis to the device.
        /// </summary>
        private void OnBarScanValueChanged(object sender, float Value)
        {
            int CurAxe = ((int)((Control)sender).Tag);
            Axe[CurAxe].SetScanValue(((CtrlSlider)sender).Value);
        }


        /// <summary>
        /// On entering the jogging tab, each axis is stopped if it is scanning or moving, and a
        /// closed-loop axis is switched with Cmd_OL. Axes in other states are left alone. The grid
        /// selection is posted with BeginInvoke so that it runs after the tab switch has finished.
        /// </summary>
        private void TabJogging_Enter(object sender, EventArgs e)
        {
            for (int i = 0; i < 2; ++i)
            {
                switch (Axe[i].LastStateSimple)
                {
                    case EControllerSimpleState.Scanning:
                        Axe[i].Cmd_ST();
                        BtnEnterScan[i].Text = "Enter Scan";
                        BarScan[i].Enabled = false;
                        break;
                    case EControllerSimpleState.ReadyClosedLoop:
                        Axe[i].Cmd_OL();
                        break;
                    case EControllerSimpleState.MovingOpenLoop:
                        Axe[i].Cmd_ST();
                        break;
                    case EControllerSimpleState.MovingClosedLoop:
                        Axe[i].Cmd_ST();
                        Axe[i].Cmd_OL();
                        break;
                }
            }

            // Forcing refresh graphics
            this.BeginInvoke(new MethodInvoker(() => { JogGrid.Select(); }));
        }

        /// <summary>
        /// The check box state drives whether the grid's X direction is disabled.
        /// </summary>
        private void ChkJogEnableX_OnStateChanged(object sender, EventArgs e)
        {
            JogGrid.SetDisableX(ChkJogEnableX.State == false);
        }

        private void ChkJogEnableY_OnStateChanged(object sender, EventArgs e)
        {
            JogGrid.SetDisableY(ChkJogEnableY.State == false);
        }

        private void JogStepSize_OnValueChanged(object sender, float Value)
        {
            JogGrid.StepSize = (int)Value;
        }

        private void JogSpeedSelector_OnValueChanged(object sender, int Value)
        {
            JogGrid.Speed = Value;
        }

        /// <summary>
        /// Each axis gets a jog request with its own speed and the shared step size. A zero speed
        /// on both axes also sends an explicit stop to each axis after the DoJog calls.
        /// </summary>
        private void JogGrid_OnMoveRequest(int SpeedX, int SpeedY, int StepSize)
        {
            Axe[0].DoJog(SpeedX, StepSize);
            Axe[1].DoJog(SpeedY, StepSize);
            if (SpeedX==0 && SpeedY==0)
            {
                Axe[0].Cmd_ST();
                Axe[1].Cmd_ST();
            }
        }


        /// <summary>
        /// Cmd_OR is sent only to encoder axes that are not already in ReadyClosedLoop. An axis
        /// without an encoder has its tracking box cleared instead. As in TabJogging_Enter, the
        /// grid selection is posted so it runs after the tab change.
        /// </summary>
        private void TabTracking_Enter(object sender, EventArgs e)
        {
            // Activate Close Loop 
            if (Axe[0].Features.Encoder)
            {
                if (Axe[0].LastStateSimple != EControllerSimpleState.ReadyClosedLoop)
                    Axe[0].Cmd_OR();
            }
            if (Axe[1].Features.Encoder)
            {
                if (Axe[1].LastStateSimple != EControllerSimpleState.ReadyClosedLoop)
                    Axe[1].Cmd_OR();
            }

            if (!Axe[0].Features.Encoder)
            {
                ChkTrackingEnableX.State = false;
            }
            if (!Axe[1].Features.Encoder)
            {
                ChkTrackingEnableY.State = false;
            }

            // Forcing refresh graphics
            this.BeginInvoke(new MethodInvoker(() => { GridTracking.Select();  }));
        }

        /// <summary>
        /// LastRfs decides whether the end-of-run limits are drawn on the grid. The "not
        /// referenced" warning appears only for an axis that is connected and not referenced.
        /// </summary>
        private void OnReferencingChange(AxeInfo Ax)
        {
            if (Ax.AxeNum == 0)
            {
                LblTrackingStageNotRefX.Visible = !Ax.LastRfs && Ax.IsAxeConnected();
                GridTracking.ShowEORX = Ax.LastRfs;
            }
            else
            {
                LblTrackingStageNotRefY.Visible = !Ax.LastRfs && Ax.IsAxeConnected();
                GridTracking.ShowEORY = Ax.LastRfs;
            }
        }

        /// <summary>
        /// Turning tracking on for a disabled axis first sends Cmd_MM(1), the same command the
        /// multi-action button uses from Disabled. The grid direction is then enabled or disabled
        /// to match the box.
        /// </summary>
        private void ChkTrackingEnable_OnStateChanged(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            bool bEnabled = ChkTrackingEnable[CurAxe].State;
            if (bEnabled && Axe[CurAxe].LastStateSimple == EControllerSimpleState.Disabled)
                Axe[CurAxe].Cmd_MM(1);
            
            if (CurAxe == 0)
                GridTracking.SetDisableX(!bEnabled);
            else
                GridTracking.SetDisableY(!bEnabled);
        }

        /// <summary>
        /// Runs the referencing mode chosen for each axis by calling the referencing click handler
        /// with the X and then the Y button, whose Tags select the axis.
        /// </summary>
        private void BtnTrackingExecRef_Click(object sender, EventArgs e)
        {
            BtnRFM_Click(BtnReferencingX, null);
            BtnRFM_Click(BtnReferencingY, null);
        }

        /// <summary>
        /// Saves a named position from both axes. Any axis whose tracking box is off stores NaN
        /// instead of a coordinate. The list is then pushed to all saved-position combos.
        /// </summary>
        private void BtnTrackingSavePos_Click(object sender, EventArgs e)
        {
            string Str = "";
            if (Helpers.ShowInputDialog("Type a name", ref Str) == DialogResult.OK)
            {
                double DataX = Double.NaN;
                double DataY = Double.NaN;
                if (ChkTrackingEnableX.State)
                {
                    DataX = Axe[0].GetClosedLoopPosition();
                }
                if (ChkTrackingEnableY.State)
                {
                    DataY = Axe[1].GetClosedLoopPosition();
                }
                LstPosition.Add(new NamedPosition(Str, DataX, DataY));
                RefreshSavedPosCombo();
            }
        }

        /// <summary>
        /// Forwards the grid's request to the go-to handler, passing the grid as sender.
        /// </summary>
        private void GridTracking_OnRequestGoto(object sender, EventArgs e)
        {
            BtnGoToSavedPos_Click(sender, e);
        }

        private void GridTracking_OnScaleChange(double Scale)
        {
            LblTrackingScale.Text = "Scale = " + Scale + " mm";
        }

        /// <summary>
        /// Only axes with tracking enabled move; the other coordinate of the click is ignored.
        /// </summary>
        private void OnTrackingMoveRequestedMouse(double PosX, double PosY)
        {
            if (ChkTrackingEnableX.State)
            {
                Axe[0].MoveAbsolute(PosX);
            }

            if (ChkTrackingEnableY.State)
            {
                Axe[1].MoveAbsolute(PosY);
            }

        }

        /// <summary>
        /// Pushes a new closed-loop position to the position bar, to the label in mm with
        /// DigitsCount decimals, and to the tracking grid marker for that axis.
        /// </summary>
        private void OnClosedLoopPositionChanged(AxeInfo Ax)
        {
            double Position = Ax.GetClosedLoopPosition();
            FullPosBar[Ax.AxeNum].SetPosition(Position);

            LblTrackPos[Ax.AxeNum].Text = Ax.Name+": "+Position.ToString("F" + Properties.Settings.Default.DigitsCount) + " mm";
            if (Ax.AxeNum == 0)
            {
                GridTracking.SetCurX(Position);
            }
            else
            {
                GridTracking.SetCurY(Position);
            }

        }

        /// <summary>
        /// The referencing type comes from the radio buttons: 0 by default runs DoRFH, the RFP
        /// radio gives 1 (DoRFP) and the RFM radio gives 2 (DoRFM). The RFM check comes second, so
        /// it wins if both are set. The position box is parsed every time, even when RFM is not
        /// chosen, so non-numeric text throws before any referencing starts.
        /// </summary>
        private void BtnRFM_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            int DoRFMType = 0;
            double Position = 0.0;
            if (CurAxe == 0)
            {
                if (RdioRefRFPX.Checked) DoRFMType = 1;
                if (RdioRefRFMX.Checked) DoRFMType = 2;
                Position = double.Parse(EdtRFMX.Text);
            }
            else
            {
                if (RdioRefRFPY.Checked) DoRFMType = 1;
                if (RdioRefRFMY.Checked) DoRFMType = 2;
                Position = double.Parse(EdtRFMY.Text);
            }

            
            switch (DoRFMType)
            {
                case 0:
                    Axe[CurAxe].DoRFH();
                    break; 
                case 1: // RFP : Reference to machine zero
                    Axe[CurAxe].DoRFP();
                    break;
                case 2:
                    Axe[CurAxe].DoRFM(Position);
                    break;
            }
        }

        /// <summary>
        /// Relative closed-loop move by the increment box value in the negative display direction;
        /// 0.5 on a reversed axis moves by +0.5. double.Parse throws on non-numeric text.
        /// </summary>
        private void BtnClosedLoopDec_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;

            double Steps = double.Parse(EdtIncrementalMotion[CurAxe].Text);
            Axe[CurAxe].MoveRelative(-Steps * GetReversedAxeMul(CurAxe));
        }

        /// <summary>
        /// Positive counterpart: 0.5 on a reversed axis moves by -0.5.
        /// </summary>
        private void BtnClosedLoopInc_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;

            double Steps = double.Parse(EdtIncrementalMotion[CurAxe].Text);
            Axe[CurAxe].MoveRelative(Steps * GetReversedAxeMul(CurAxe));
        }

        /// <summary>
        /// Sends the min and max spin values as this axis's limits. It then reads the limits of
        /// both axes back, so the spins and the grid show the values GetSLSR returns.
        /// </summary>
        private void BtnSetEndOfRun_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            Axe[CurAxe].SetSLSR(SpinMinEOR[CurAxe].Value, SpinMaxEOR[CurAxe].Value);
            RefreshEOR();
        }

        /// <summary>
        /// Reads both axes' limits into the spins, the tracking grid and the position bars. On a
        /// reversed axis the bar receives them swapped: limits -5 and 20 become SetTravel(20, -5).
        /// </summary>
        private void RefreshEOR()
        {
            for (int i = 0; i < 2; ++i)
            {
                double DataMin, DataMax;
                Axe[i].GetSLSR(out DataMin, out DataMax);
                SpinMinEOR[i].Value = DataMin;
                SpinMaxEOR[i].Value = DataMax;
                if (i == 0)
                {
                    GridTracking.SetEorX(DataMin, DataMax);
                    if (!Properties.Settings.Default.ReverseX)
                        FullPosBar[i].SetTravel(DataMin, DataMax);
                    else
                        FullPosBar[i].SetTravel(DataMax, DataMin);
                }
                else
                {
                    GridTracking.SetEorY(DataMin, DataMax);
                    if (!Properties.Settings.Default.ReverseY)
                        FullPosBar[i].SetTravel(DataMin, DataMax);
                    else
                        FullPosBar[i].SetTravel(DataMax, DataMin);
                }
            }
        }

        /// <summary>
        /// Toggles the motion cycle of one axis. If a cycle is active, clearing CycleActive asks
        /// the thread to stop at its next check, and the thread restores the button itself.
        /// Otherwise a thread is started only when no thread is registered for that axis. This
        /// check runs under the lock on CycleThreads that the thread's cleanup also takes.
        /// </summary>
        private void BtnRunCycle_Click(object sender, EventArgs e)
        {
            CtrlRoundButton Btn = (CtrlRoundButton)sender;

            int CurAxe = (int)((Control)sender).Tag;
            if (CycleActive[CurAxe])
            {
                CycleActive[CurAxe] = false;
            }
            else
            {
                lock (CycleThreads)
                {
                    if (CycleThreads[CurAxe] == null)
                    {
                        LogMsg(ELogType.LogInfo, "Starting Motion cycle");
                        Btn.Text = "Stop Cycle";
                        Btn.ForeColor = CYMENEXColors.Alert;
                        CycleThreads[CurAxe] = new Thread(() => CycleThreadFunc(CurAxe, Btn));
                        
                        CycleThreads[CurAxe].Start();
                    }

                    
                }

                


            }
        }

        /// <summary>
        /// Aborts any running cycle thread. The thread's catch and finally blocks then restore its
        /// button and clear its slot.
        /// </summary>
        private void ForceEndCycle()
        {
            if (CycleThreads[0] != null)
                CycleThreads[0].Abort();
            if (CycleThreads[1] != null)
                CycleThreads[1].Abort();
        }

        /// <summary>
        /// Tolerance comparison whose window depends on the sign of Val1. It uses |EpsilonPos| when
        /// Val1 is zero or positive and |EpsilonNeg| otherwise. With Val1 = -2.003, Val2 = -2 and
        /// EpsilonNeg = 0.005, the gap 0.003 is within the window, so it returns true. With Val1 =
        /// 2.01, Val2 = 2 and EpsilonPos = 0.005, it returns false.
        /// </summary>
        bool IsDoubleEqual(double Val1, double Val2, double EpsilonNeg, double EpsilonPos)
        {
            if (Val1 >= 0) return System.Math.Abs(Val1 - Val2) <= System.Math.Abs(EpsilonPos);
            return System.Math.Abs(Val1 - Val2) <= System.Math.Abs(EpsilonNeg);
        }

        /// <summary>
        /// Runs on its own thread and moves the axis back and forth between the two targets, Target
        /// times. Between phases it spins on LastStateSimple, which the refresh polling updates,
        /// and it sleeps Dwell milliseconds at each end. Moves are issued through Invoke on the UI
        /// thread. Every wait loop also exits when CycleActive is cleared, and the loops waiting
        /// for readiness or motion start also exit when the axis reports Disabled.
        /// </summary>
        private void CycleThreadFunc(int CurAxe, CtrlRoundButton Btn)
        {
            CycleActive[CurAxe] = true;
            int Target = (int)SpinCycleCount[CurAxe].Value;
            // Converts the dwell from seconds to milliseconds: 1.5 gives 1500.
            int Dwell = (int)(SpinDwellTime[CurAxe].Value * 1000);
            double Position1 = SpinTargetPos1[CurAxe].Value;
            double Position2 = SpinTargetPos2[CurAxe].Value;

            // The comparison is exact, so only a reading exactly equal to Position1 swaps the
            // targets. For example, at 10.0 with targets 10.0 and 20.0, the first leg goes to
            // 20.0.
            if (Axe[CurAxe].GetClosedLoopPosition() == Position1)
            {
                // Swap, starting position is Position2 not Position1
                double T = Position1;
                Position1 = Position2;
                Position2 = T;

            }

            try
            {

                
                // i is incremented only after both legs and the second dwell, so i + 1 shown in
                // the UI is the cycle in progress.
                for (int i = 0 ; i < Target ; )
                {
                    System.Console.WriteLine("Cycle : "+i);
                    if (!CycleActive[CurAxe]) break;
                    
                    this.Invoke(new MethodInvoker(() => { EdtCurrentCycle[CurAxe].Text = (i + 1).ToString(); }));


                    while (Axe[CurAxe].LastStateSimple != EControllerSimpleState.ReadyClosedLoop)
                    {
                        Thread.Yield();
                        if (Axe[CurAxe].LastStateSimple == EControllerSimpleState.Disabled || !CycleActive[CurAxe]) break;
                    }

                    this.Invoke(new MethodInvoker(() =>
                    {
                        Axe[CurAxe].MoveAbsolute(Position1);

                    }));

                    // Waits for the move to start. A move that ends before MovingClosedLoop is
                    // ever seen is caught by the position check against the device's precision
                    // limits, which lets this loop exit.
                    while (Axe[CurAxe].LastStateSimple != EControllerSimpleState.MovingClosedLoop)
                    {
                        Thread.Yield();
                        if (Axe[CurAxe].LastStateSimple == EControllerSimpleState.Disabled || !CycleActive[CurAxe]) break;
                        if (IsDoubleEqual(Axe[CurAxe].GetClosedLoopPosition(), Position1,Axe[CurAxe].PrecisionLimitNeg,Axe[CurAxe].PrecisionLimitPos))
                            break;
                    }

                    // This wait ends when the reported state leaves MovingClosedLoop, or on a stop
                    // request.
                    while (Axe[CurAxe].LastStateSimple == EControllerSimpleState.MovingClosedLoop)
                    {
                        Thread.Yield();
                        if (!CycleActive[CurAxe]) break;
                    }



                    // The dwell cannot be interrupted, so a stop request takes effect only after
                    // the sleep ends.
                    Thread.Sleep(Dwell);
                    if (!CycleActive[CurAxe]) break;
                    while (Axe[CurAxe].LastStateSimple != EControllerSimpleState.ReadyClosedLoop)
                    {
                        Thread.Yield();
                        if (Axe[CurAxe].LastStateSimple == EControllerSimpleState.Disabled || !CycleActive[CurAxe]) break;
                    }

                    this.Invoke(new MethodInvoker(() =>
                    {
                        Axe[CurAxe].MoveAbsolute(Position2);

                    }));


                    while (Axe[CurAxe].LastStateSimple != EControllerSimpleState.MovingClosedLoop)
                    {
                        Thread.Yield();
                        if (Axe[CurAxe].LastStateSimple == EControllerSimpleState.Disabled || !CycleActive[CurAxe]) break;
                        if (IsDoubleEqual(Axe[CurAxe].GetClosedLoopPosition(), Position2, Axe[CurAxe].PrecisionLimitNeg, Axe[CurAxe].PrecisionLimitPos))
                            break;
                    }

                    while (Axe[CurAxe].LastStateSimple == EControllerSimpleState.MovingClosedLoop)
                    {
                        Thread.Yield();
                        if (!CycleActive[CurAxe]) break;
                    }
                    

                    if (!CycleActive[CurAxe]) break;

                    Thread.Sleep(Dwell);
                    i++;
                }
                

            }
            catch (ThreadAbortException)
            {
            }
            finally
            {
                // Restore interface
                this.Invoke(new MethodInvoker(() => { Btn.Text = "Run Cycle"; }));
                this.Invoke(new MethodInvoker(() => { Btn.ForeColor = CYMENEXColors.White; }));
                LogMsg(ELogType.LogInfo, "Motion Cycle ended");

                // The slot and flag are cleared under the same lock that BtnRunCycle_Click takes,
                // so a new cycle for this axis can start once this point is reached.
                lock (CycleThreads)
                {
                    CycleThreads[CurAxe] = null;
                    CycleActive[CurAxe] = false;
                }
            }
        }

        private void BtnGoPos1_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            Axe[CurAxe].MoveAbsolute(SpinTargetPos1[CurAxe].Value);
        }

        private void BtnGoPos2_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            Axe[CurAxe].MoveAbsolute(SpinTargetPos2[CurAxe].Value);
        }

        /// <summary>
        /// Rebuilds all three saved-position combos from LstPosition in list order and keeps each
        /// selection where possible. An empty list leaves no selection and blank text; no previous
        /// selection picks the first entry; an index past the end is clamped. Example: index 4
        /// selected and the list shrunk to 3 entries gives index 2.
        /// </summary>
        private void RefreshSavedPosCombo()
        {
            for (int i = 0; i < 3; i++)
            {
                int LastIndex = CmbSavedPos[i].SelectedIndex;
                // Update combos with saved pos if any...
                CmbSavedPos[i].Items.Clear();
                foreach (NamedPosition NamedPos in LstPosition)
                {
                    CmbSavedPos[i].Items.Add(NamedPos.ToString());
                }
                if (CmbSavedPos[i].Items.Count == 0)
                {
                    LastIndex = -1;
                    CmbSavedPos[i].Text = "";
                }
                else if (LastIndex == -1)
                {
                    LastIndex = 0;
                }
                else if (LastIndex >= CmbSavedPos[i].Items.Count)
                {
                    LastIndex = CmbSavedPos[i].Items.Count - 1;
                }
                CmbSavedPos[i].SelectedIndex = LastIndex;
            }
        }

        /// <summary>
        /// Stores only this axis's closed-loop position and NaN for the other axis.
        /// </summary>
        private void BtnSavePos_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            string Str = "";
            if (Helpers.ShowInputDialog("Type a name", ref Str) == DialogResult.OK)
            {
                double DataX = Double.NaN;
                double DataY = Double.NaN;

                if (CurAxe == 0)
                {
                    DataX = Axe[0].GetClosedLoopPosition();
                }

                if (CurAxe == 1)
                {
                    DataY = Axe[1].GetClosedLoopPosition();

                }
                LstPosition.Add(new NamedPosition(Str, DataX, DataY));
                RefreshSavedPosCombo();

            }
        }

        /// <summary>
        /// The combo index maps straight into LstPosition because RefreshSavedPosCombo fills each
        /// combo in list order. Nothing happens when no entry is selected.
        /// </summary>
        private void BtnDeletePos_Click(object sender, EventArgs e)
        {
            int CurAxe = (int)((Control)sender).Tag;
            if (CmbSavedPos[CurAxe].SelectedIndex >= 0)
            {
                LstPosition.RemoveAt(CmbSavedPos[CurAxe].SelectedIndex);
                RefreshSavedPosCombo();
            }
        }

    }
}
