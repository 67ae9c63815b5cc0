/*
 * The main window of a two-axis motion-controller GUI. The constructor creates one AxeInfo for X
 * and one for Y and wires their events. It also gathers each pair of X/Y controls into arrays
 * indexed by axis, so handlers can pick a control by axis number. FrmMain_Load restores the
 * settings (log file, log filters, reverse flags, saved positions, polling interval, digit count),
 * fills the serial port lists and then starts the port-refresh timer. LogMsg is the single logging
 * path: it moves calls onto the UI thread, filters by type and writes both to the on-screen log
 * and to the log file. On close, running cycles are ended, saved positions and settings are
 * persisted and the log file is closed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Pelrevan.Communication.VCP;
using Pelrevan.SuperAGILIS.CommandInterface;
using SuperAgilisGUI.Components;

namespace SuperAgilisGUI
{ 
    public partial class FrmMain : Form
    {
        /// <summary>
        /// One AxeInfo per axis. Index 0 is X and index 1 is Y, the same order used by every
        /// per-axis control array below.
        /// </summary>
        AxeInfo[] Axe=new AxeInfo[2];
        
        /// <summary>
        /// Named positions kept across runs. They are read from the base64 Positions setting in
        /// FrmMain_Load and written back to it in FrmMain_FormClosed.
        /// </summary>
        List<NamedPosition> LstPosition=new List<NamedPosition>();
        // -------------------------------------------------------
        #region Constructor
        
        
        StreamWriter LogStream=null;
        /// <summary>
        /// The set of log types LogMsg lets through. The three log check-box handlers add or remove
        /// entries, so it starts empty until those handlers run.
        /// </summary>
        HashSet<ELogType> LogOptions=new HashSet<ELogType>();

        /// <summary>
        /// Controls whose displayed precision follows the digit-count box. EdtDigitsCount_Validated
        /// walks this list.
        /// </summary>
        Control[] LstCtrlDigits;
        

        //Multi axes
        ToolStripStatusLabel[] LblStatus;
        /// <summary>
        /// Each per-axis array holds the X control at index 0 and the Y control at index 1. They
        /// are filled in the constructor after InitializeComponent and stay null before that.
        /// </summary>
        Label[] LblCon;
        Control[] LblOpenLoopPos;
        Control[] LblRealPos;
        Control[] PanelOpenLoop;
        Control[] PanelClosedLoop;
        CtrlSlider[] BarScan;
        CtrlRoundButton[] BtnEnterScan;
        Label[] LblTrackPos;
        Label[] LblJogPos;
        CtrlToggleButton[] ChkJogEnabled;
        CtrlToggleButton[] ChkTrackingEnable;
        Control[] BtnMultiAction;
        Control[] TabMains;
        Control[] EdtStepCount;
        Control[] EdtIncrementalMotion;
        CtrlSpinner[] SpinMinEOR;
        CtrlSpinner[] SpinMaxEOR;
        
        // to deal with Reverse X & Y 
        CtrlFullPositionBar[] FullPosBar;

        /// <summary>
        /// CmbSavedPos gets three entries in the constructor, with the tracking combo at index 2,
        /// so unlike the others it is not purely axis-indexed.
        /// </summary>
        ComboBox[] CmbSavedPos;
        ComboBox[] CmbComPort;

        CtrlSpinner[] SpinCycleCount;
        CtrlSpinner[] SpinDwellTime;
        CtrlSpinner[] SpinTargetPos1;
        CtrlSpinner[] SpinTargetPos2;
        CtrlTextBox[] EdtCurrentCycle;
        CtrlSlider[] SldXF;
        CtrlSlider[] SldXUM;
        CtrlSlider[] SldXUP;
        
        /// <summary>
        /// One slot per axis for each of these values, starting at zero, paired with the SldXUM and
        /// SldXUP sliders.
        /// </summary>
        int[] SavedXUM=new int[2];
        int[] SavedXUP=new int[2];
        
        /// <summary>
        /// Starts true for both axes.
        /// </summary>
        bool[] IsAbove={true,true};

        /// <summary>
        /// Cycle state, one slot per axis. ForceEndCycle runs on close before anything is saved.
        /// </summary>
        bool[] CycleActive =new bool[2];
        Thread[] CycleThreads =new Thread[2];

        /// <summary>
        /// InitializeComponent must run first, because every control referenced below, including
        /// those placed into arrays, is created there.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            // These tabs start disabled; nothing in this constructor enables them.
            TabMainX.Enabled = false;
            TabMainY.Enabled = false;
            TabDiagnostics.Enabled = false;
            TabTracking.Enabled = false;
            TabJogging.Enabled = false;
           
            // Both axes get identical wiring, so each handler receives events from either axis.
            // LogMsg is safe to use as the callback from other threads because it re-invokes
            // itself on the UI thread.
            Axe[0]=new AxeInfo(0,"X");
            Axe[0].CallBackLog=LogMsg;
            Axe[0].OnControllerState += OnControllerStateChanged;
            Axe[0].OnClosedLoopPosition += OnClosedLoopPositionChanged;
            Axe[0].OnOpenLoopPosition += OnOpenLoopTraveledPosChanged;
            Axe[0].OnReferencingChange += OnReferencingChange;
            Axe[1]=new AxeInfo(1,"Y");
            Axe[1].CallBackLog=LogMsg;
            Axe[1].OnControllerState += OnControllerStateChanged;
            Axe[1].OnClosedLoopPosition += OnClosedLoopPositionChanged;
            Axe[1].OnOpenLoopPosition += OnOpenLoopTraveledPosChanged;
            Axe[1].OnReferencingChange += OnReferencingChange;

            // The tracking grid reports mouse-driven move requests through this handler.
            GridTracking.OnMoveRequestMouse += OnTrackingMoveRequestedMouse;

            
            // Initialize Control Array to handle X & Y 
            LstCtrlDigits = new Control[]
            {LblOpenLoopPosX, LblOpenLoopPosY,
             FullPosBarX, FullPosBarY,
             SpinTargetPos1X, SpinTargetPos2X, SpinTargetPos1Y, SpinTargetPos2Y,
              SpinDwellTimeX, SpinDwellTimeY,
             SpinMinEORX, SpinMaxEORX, SpinMinEORY, SpinMaxEORY,GridTracking
            };
            
            LblOpenLoopPos=new Control[]{LblOpenLoopPosX,LblOpenLoopPosY};
            LblRealPos=new Control[]{LblRealPosX,LblRealPosY};
            PanelOpenLoop=new Control[]{PanelOpenLoopX,PanelOpenLoopY};
            PanelClosedLoop=new Control[]{PanelClosedLoopX,PanelClosedLoopY};
            BarScan=new CtrlSlider[]{BarScanX,BarScanY};
            LblTrackPos=new Label[]{LblTrackPosX,LblTrackPosY};
            LblJogPos=new Label[]{LblJogPosX,LblJogPosY};
            LblStatus=new[]{LblStatusX,LblStatusY};
            BtnMultiAction=new Control[]{BtnMultiActionX,BtnMultiActionY};
            TabMains=new Control[]{TabMainX,TabMainY};
            EdtStepCount=new Control[]{EdtStepCountX,EdtStepCountY};
            FullPosBar=new CtrlFullPositionBar[]{FullPosBarX,FullPosBarY};
            EdtIncrementalMotion=new Control[]{EdtIncrementalMotionX,EdtIncrementalMotionY};
            // The tracking combo sits at index 2 after the X and Y saved-position combos.
            CmbSavedPos=new ComboBox[]{CmbSavedPosX,CmbSavedPosY,CmbTrackingPos};
            LblCon=new[]{LblConnectedX,LblConnectedY};
            SpinMinEOR=new[]{SpinMinEORX,SpinMinEORY};
            SpinMaxEOR=new[]{SpinMaxEORX,SpinMaxEORY};
            ChkJogEnabled=new[]{ChkJogEnableX,ChkJogEnableY};
            ChkTrackingEnable=new[]{ChkTrackingEnableX,ChkTrackingEnableY};
            BtnEnterScan=new[]{BtnEnterScanX,BtnEnterScanY};
            CmbComPort=new[]{CmbComPortX,CmbComPortY};
            SpinCycleCount=new[]{SpinCycleCountX,SpinCycleCountY};
            SpinDwellTime=new[]{SpinDwellTimeX,SpinDwellTimeY};
            SpinTargetPos1=new[]{SpinTargetPos1X,SpinTargetPos1Y};
            SpinTargetPos2=new[]{SpinTargetPos2X,SpinTargetPos2Y};
            EdtCurrentCycle=new[]{EdtCurrentCycleX,EdtCurrentCycleY};
            SldXF=new[]{SldxfX,SldxfY};
            SldXUM=new[]{SldxuMX,SldxuMY};
            SldXUP=new[]{SldxuPX,SldxuPY};
            
        }
        #endregion

        #region Load/Close/Log
        /// <summary>
        /// The log file is opened from the restored path and name boxes before the log-type filters
        /// are restored. Positions are loaded before the saved-position combos are refreshed.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // An empty log path falls back to the user's Personal folder, so the first open of the
            // log file has a directory to use.
            if (SuperAgilisGUI.Properties.Settings.Default.LogPath == "")
                SuperAgilisGUI.Properties.Settings.Default.LogPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            EdtLogFileName.Text = SuperAgilisGUI.Properties.Settings.Default.LogName;
            EdtLogFilePath.Text = SuperAgilisGUI.Properties.Settings.Default.LogPath;

            VerifyAndOpenLogFile();

            // LogOptions is filled only through the CheckedChanged handlers that these assignments
            // may raise.
            ChkLogDebug.Checked=SuperAgilisGUI.Properties.Settings.Default.LogTypeDebug;
            ChkLogInfo.Checked=SuperAgilisGUI.Properties.Settings.Default.LogTypeInfo;
            ChkLogError.Checked=SuperAgilisGUI.Properties.Settings.Default.LogTypeError;
            
            ChkReverseX.State=SuperAgilisGUI.Properties.Settings.Default.ReverseX;
            ChkReverseY.State=SuperAgilisGUI.Properties.Settings.Default.ReverseY;           
        
            // When the decoded byte array is empty, the length check skips deserialization and
            // LstPosition stays the empty list created at declaration.
            byte[] s = Convert.FromBase64String(SuperAgilisGUI.Properties.Settings.Default.Positions);
            using (MemoryStream ms = new MemoryStream(s))
            {
                if (ms.Length > 0)
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    LstPosition = (List<NamedPosition>) bf.Deserialize(ms);
                }
            }

            RefreshSavedPosCombo();

            
            // The Validated handlers are called directly with null arguments so the restored text
            // is applied exactly as a user edit would be. int.Parse in them throws on text that is
            // not a number.
            EdtPollingInterval.Text = SuperAgilisGUI.Properties.Settings.Default.PollingInterval.ToString();
            TmrRefresh.Interval=SuperAgilisGUI.Properties.Settings.Default.PollingInterval;
            EdtPollingInterval_Validated(null,null);
            EdtDigitsCount.Text = SuperAgilisGUI.Properties.Settings.Default.DigitsCount.ToString();
            EdtDigitsCount_Validated(null,null);
            
            
            // Calling the tick handler once fills both port combos immediately; the timer enabled
            // afterwards keeps refreshing them.
            TmrCom_Tick(null, null);

            LogMsg(ELogType.LogInfo, "Software started");
            
            TmrCom.Enabled = true;
        }

        /// <summary>
        /// Rebuilds both port lists from scratch, with "Disconnect" always at index 0 and the ports
        /// found after it. Clearing Items also drops whatever was selected in the combos.
        /// </summary>
        private void TmrCom_Tick(object sender, EventArgs e)
        {
            CmbComPortX.Items.Clear();
            CmbComPortY.Items.Clear();
            CmbComPortX.Items.Add("Disconnect");
            CmbComPortY.Items.Add("Disconnect");
            
            foreach (string Port in SerialCom.GetSerialPorts())
            {
                CmbComPortX.Items.Add(Port);
                CmbComPortY.Items.Add(Port);
            }            
        }
        
        /// <summary>
        /// Cycles are ended first, then positions are serialized into the settings, the settings
        /// are saved to disk and the log file is closed last.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ForceEndCycle();
            
            // Save Saved Positions
            using (MemoryStream ms = new MemoryStream())
            {
                // The list is serialized into memory, the stream is rewound to 0 and its exact
                // length is copied into a byte array, which is stored as base64.
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, LstPosition);
                ms.Position = 0;
                byte[] s = new byte[ms.Length];
                ms.Read(s, 0, s.Length);
                SuperAgilisGUI.Properties.Settings.Default.Positions = Convert.ToBase64String(s);
            }

            // Save all settings to disk
            SuperAgilisGUI.Properties.Settings.Default.Save();
            if (LogStream != null)
                LogStream.Close();
        }

        /// <summary>
        /// Returns true only when a writer was opened. Any previous writer is closed first, so at
        /// most one log file is held open.
        /// </summary>
        private bool VerifyAndOpenLogFile()
        {
            if (LogStream != null)
                LogStream.Close();
            try
            {
                // The file is the one the path and name boxes hold, so Validating checks what
                // was typed before Validated stores it in the settings.
                String filename = EdtLogFilePath.Text + "\\" + EdtLogFileName.Text;
                if (File.Exists(filename))
                {
                    FileInfo fi = new FileInfo(filename);
                    // A file over 10,000,000 bytes is deleted, so AppendText starts a fresh one.
                    // For example, a 12,000,000-byte log is removed, while a 9,000,000-byte log is
                    // appended to.
                    if (fi.Length > 10000000) //10Mo
                        File.Delete(filename);
                }

                // File.AppendText creates the file when it does not exist.
                LogStream = File.AppendText(filename);
                if (LogStream == null)
                    MessageBox.Show("Invalid log file path , name or acces rights !");
            }
            catch (Exception)
            {
                // On any failure LogStream ends up null, so LogMsg keeps writing to the screen
                // only and skips the file.
                if (LogStream != null)
                    LogStream.Close();
                LogStream = null;
                MessageBox.Show("Invalid log file path , name or acces rights !");
            }
            return LogStream != null;
        }
        private void EdtLogFile_Validated(object sender, EventArgs e)
        {
            SuperAgilisGUI.Properties.Settings.Default.LogPath = EdtLogFilePath.Text;
            SuperAgilisGUI.Properties.Settings.Default.LogName = EdtLogFileName.Text;
        }

        /// <summary>
        /// Cancelling the validation keeps focus in the box until a path and name that can be
        /// opened are entered.
        /// </summary>
        private void EdtLogFile_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !VerifyAndOpenLogFile();
        }

        private void BtnSelectPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                DialogResult dgres = dlg.ShowDialog();
                if (dgres == DialogResult.OK)
                {
                    if (!String.IsNullOrWhiteSpace(dlg.SelectedPath))
                    {
                        EdtLogFilePath.Text = dlg.SelectedPath;
                        SuperAgilisGUI.Properties.Settings.Default.LogPath = dlg.SelectedPath;
                        // The path box is updated before the reopen, because
                        // VerifyAndOpenLogFile builds the file name from the text boxes.
                        VerifyAndOpenLogFile();
                    }
                }
            }
        }

        /// <summary>
        /// The reverse flag is pushed to the jog grid and the tracking grid, persisted, and the
        /// end-of-run display is then refreshed. The Y handler below does the same for Y.
        /// </summary>
        private void ChkReverseX_OnStateChanged(object sender, EventArgs e)
        {
            JogGrid.SetReverseX(ChkReverseX.State);
            GridTracking.SetReversedX(ChkReverseX.State);
            SuperAgilisGUI.Properties.Settings.Default.ReverseX = ChkReverseX.State;
            RefreshEOR();
        }

        private void ChkReverseY_OnStateChanged(object sender, EventArgs e)
        {
            JogGrid.SetReverseY(ChkReverseY.State);
            GridTracking.SetReversedY(ChkReverseY.State);
            SuperAgilisGUI.Properties.Settings.Default.ReverseY = ChkReverseY.State;
            RefreshEOR();
        }
        

        /// <summary>
        /// Each log check box both persists its state and edits LogOptions. HashSet Add and Remove
        /// simply return false for a duplicate or a missing entry.
        /// </summary>
        private void ChkLogDebug_CheckedChanged(object sender, EventArgs e)
        {
            SuperAgilisGUI.Properties.Settings.Default.LogTypeDebug = ChkLogDebug.Checked;
            if (ChkLogDebug.Checked)
                LogOptions.Add(ELogType.LogDebug);
            else
                LogOptions.Remove(ELogType.LogDebug);
        }

        private void ChkLogInfo_CheckedChanged(object sender, EventArgs e)
        {
            SuperAgilisGUI.Properties.Settings.Default.LogTypeInfo = ChkLogInfo.Checked;
            if (ChkLogInfo.Checked)
                LogOptions.Add(ELogType.LogInfo);
            else
                LogOptions.Remove(ELogType.LogInfo);
        }

        private void ChkLogError_CheckedChanged(object sender, EventArgs e)
        {
            SuperAgilisGUI.Properties.Settings.Default.LogTypeError = ChkLogError.Checked;
            if (ChkLogError.Checked)
                LogOptions.Add(ELogType.LogError);
            else
                LogOptions.Remove(ELogType.LogError);
        }

        private void BtnClearLogs_Click(object sender, EventArgs e)
        {
            TxtLog.Clear();
        }

        /// <summary>
        /// Colours only the appended run. The caret is placed at the end with an empty selection,
        /// the colour is set, the text is appended and the colour is reset so later text uses the
        /// default.
        /// </summary>
        private void AppendColoredText(string Txt, Color Col)
        {
            TxtLog.SelectionStart = TxtLog.TextLength;
            TxtLog.SelectionLength = 0;
            TxtLog.SelectionColor = Col;
            TxtLog.AppendText(Txt);
            TxtLog.SelectionColor = TxtLog.ForeColor;
            TxtLog.ScrollToCaret();
        }

        /// <summary>
        /// Calls from other threads are re-entered on the UI thread through Invoke, which blocks
        /// the caller until the message is written. Any exception is swallowed, so a logging
        /// failure never reaches the caller.
        /// </summary>
        private void LogMsg(ELogType LogType, string Msg)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new Action<ELogType, string>(LogMsg), LogType, Msg);
                else
                {
                    if (LogOptions.Contains(LogType))
                    {
                        // Each line reads short date, "@", long time, " -> ", the message, then a
                        // newline.
                        string Txt = DateTime.Now.ToShortDateString() + "@" + DateTime.Now.ToLongTimeString() + " -> " +
                                     Msg + Environment.NewLine;
                        // Once the box holds more than 1000 lines, one line is dropped per
                        // message, so the count stays near that limit.
                        if (TxtLog.Lines.Length > 1000)
                            TxtLog.Lines = TxtLog.Lines.Skip(1).ToArray();

                        Color Col = TxtLog.ForeColor;
                        // Only errors get the alert colour; every other type uses the box's
                        // default text colour.
                        if (LogType == ELogType.LogError)
                            Col = CYMENEXColors.Alert;

                        AppendColoredText(Txt, Col);
                        if (LogStream != null)
                            LogStream.Write(Txt);
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        // -------------------------------------------------------
        #endregion

        // -------------------------------------------------------
        #region Info Handling
        void AddSeparator()
        {
            // A single-space item acts as a visual spacer between sections.
            LstAbout.Items.Add(" ");
        }

        void AddItem(string Name, string Value)
        {
            // Items.Add returns the new row, so Value goes into its second column.
            LstAbout.Items.Add(Name).SubItems.Add(Value);
        }

        /// <summary>
        /// The list is rebuilt every time the tab is entered, inside BeginUpdate/EndUpdate to avoid
        /// repainting per item. Only axes with a non-null Port get a section.
        /// </summary>
        private void TabAbout_Enter(object sender, EventArgs e)
        {
            LstAbout.BeginUpdate();
            LstAbout.Items.Clear();
            Assembly ass = Assembly.GetExecutingAssembly();
            FileVersionInfo verInfo = FileVersionInfo.GetVersionInfo(ass.Location);
            AddItem("Assembly", ass.GetName().Name);
            AddItem("Assembly Version", ass.GetName().Version.ToString());
            AddItem("File Version", FileVersionInfo.GetVersionInfo(ass.Location).FileVersion);
            AddItem("Copyright", verInfo.LegalCopyright);
            
            AddSeparator();

            AddItem("Supported Models", "");
            AddItem("", "CONEX-SAG-LS16");
            AddItem("", "CONEX-SAG-LS32");
            AddItem("", "CONEX-SAG-LS48");
            AddItem("", "CONEX-SAG-LS16P");
            AddItem("", "CONEX-SAG-LS32P");
            AddItem("", "CONEX-SAG-LS48P");

            foreach (AxeInfo axe in Axe)
            {
                if (axe.Port != null)
                {
                    AddSeparator();
                    AddItem("Axe " + axe.Name + " connected Models : ", axe.Features.Name);
                    AddItem("", axe.GetVersion());
                    
                }
            }
            LstAbout.EndUpdate();
        }
        
        /// <summary>
        /// The same value goes to the saved setting and to the refresh timer's interval.
        /// </summary>
        private void EdtPollingInterval_Validated(object sender, EventArgs e)
        {
            int Val = int.Parse(EdtPollingInterval.Text);
            SuperAgilisGUI.Properties.Settings.Default.PollingInterval=Val;
            TmrRefresh.Interval=Val;
        }
        // -------------------------------------------------------
        #endregion
        
        // -------------------------------------------------------
        #region Digits Handling

        private void EdtDigitsCount_Validated(object sender, EventArgs e)
        {
            // The count becomes a fixed-point format for both axes. For example, 3 gives "F3", so
            // 1.5 is shown as "1.500".
            int Val = int.Parse(EdtDigitsCount.Text);
            SuperAgilisGUI.Properties.Settings.Default.DigitsCount=Val;
            foreach (Control Ctrl in LstCtrlDigits)
            {
                if (Ctrl is CtrlSpinner)
                    ((CtrlSpinner)Ctrl).Digits=Val;
                if (Ctrl is CtrlFullPositionBar)
                    ((CtrlFullPositionBar)Ctrl).Digits=Val;
                if (Ctrl is CtrlGridControl)
                    ((CtrlGridControl)Ctrl).Digits=Val;
                // Sometimes displays are not refreshed
                Ctrl.Refresh();
            }
            Axe[0].FormatStr="F"+Val;
            Axe[1].FormatStr="F"+Val;
        }
        // -------------------------------------------------------
        #endregion

        // -------------------------------------------------------
        #region Diag Handling

        private void EdtDiagDelay_TextChanged(object sender, EventArgs e)
        {
            // The 500 is overwritten by TryParse. The setting changes only when the text parses,
            // so partial or invalid input leaves the saved delay as it was.
            int Delay=500;
            if (int.TryParse(EdtDiagDelay.Text, out Delay))
            {
                SuperAgilisGUI.Properties.Settings.Default.DiagDelay =Delay;
            }
        }
        // -------------------------------------------------------
        #endregion
    }
}
