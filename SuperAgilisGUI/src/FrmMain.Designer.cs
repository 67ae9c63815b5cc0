using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pelrevan.SuperAGILIS.CommandInterface;
using SuperAgilisGUI.Components;

namespace SuperAgilisGUI
{
    public partial class FrmMain : Form
    {
        #region InitializeComponent

        /// <summary>
        /// Builds every control of the form. Each shared handler works out which axis it serves
        /// from the control's Tag: 0 for X, 1 for Y and 2 for the tracking page. If you copy or add
        /// a control, set its Tag or the handler acts on the wrong axis. Fonts are set in pixels
        /// and AutoScaleMode is None, so the fixed layout does not rescale with system DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.LblStatusX = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblSep = new System.Windows.Forms.ToolStripStatusLabel();
            this.LblStatusY = new System.Windows.Forms.ToolStripStatusLabel();
            this.TmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.CtxMenuHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.executeCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TmrCom = new System.Windows.Forms.Timer(this.components);
            this.PicLogo = new System.Windows.Forms.PictureBox();
            this.TxtLog = new System.Windows.Forms.RichTextBox();
            this.BtnClearLogs = new SuperAgilisGUI.CtrlRoundButton();
            this.TabMain = new SuperAgilisGUI.CtrlSkinTab();
            this.TabConf = new System.Windows.Forms.TabPage();
            this.GrpCfgRefY = new System.Windows.Forms.GroupBox();
            this.EdtRFMY = new SuperAgilisGUI.CtrlTextBox();
            this.RdioRefRFMY = new System.Windows.Forms.RadioButton();
            this.RdioRefRFPY = new System.Windows.Forms.RadioButton();
            this.RdioRefRFHY = new System.Windows.Forms.RadioButton();
            this.GrpCfgRefX = new System.Windows.Forms.GroupBox();
            this.EdtRFMX = new SuperAgilisGUI.CtrlTextBox();
            this.RdioRefRFMX = new System.Windows.Forms.RadioButton();
            this.RdioRefRFPX = new System.Windows.Forms.RadioButton();
            this.RdioRefRFHX = new System.Windows.Forms.RadioButton();
            this.GrbDebug = new System.Windows.Forms.GroupBox();
            this.BtnConfigClosed = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnConfigOpen = new SuperAgilisGUI.CtrlRoundButton();
            this.GrpCfgDiag = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.EdtDiagDelay = new SuperAgilisGUI.CtrlTextBox();
            this.GrpCfgCon = new System.Windows.Forms.GroupBox();
            this.LblConnectedY = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.CmbComPortY = new System.Windows.Forms.ComboBox();
            this.LblConnectedX = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.CmbComPortX = new System.Windows.Forms.ComboBox();
            this.GrpCfgUI = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.ChkReverseY = new SuperAgilisGUI.CtrlToggleButton();
            this.label35 = new System.Windows.Forms.Label();
            this.ChkReverseX = new SuperAgilisGUI.CtrlToggleButton();
            this.label13 = new System.Windows.Forms.Label();
            this.EdtDigitsCount = new SuperAgilisGUI.CtrlTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.EdtPollingInterval = new SuperAgilisGUI.CtrlTextBox();
            this.GrpCfgLog = new System.Windows.Forms.GroupBox();
            this.BtnSelectPath = new SuperAgilisGUI.CtrlRoundButton();
            this.ChkLogInfo = new System.Windows.Forms.CheckBox();
            this.ChkLogError = new System.Windows.Forms.CheckBox();
            this.ChkLogDebug = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.EdtLogFileName = new SuperAgilisGUI.CtrlTextBox();
            this.EdtLogFilePath = new SuperAgilisGUI.CtrlTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TabMainX = new System.Windows.Forms.TabPage();
            this.LblClosedLoopCaptionX = new SuperAgilisGUI.Components.CtrlLabel();
            this.BtnResetX = new SuperAgilisGUI.CtrlRoundButton();
            this.LblOpenLoopCaptionX = new SuperAgilisGUI.Components.CtrlLabel();
            this.LblRealPosX = new System.Windows.Forms.Label();
            this.BtnMultiActionX = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnStopX = new SuperAgilisGUI.CtrlRoundButton();
            this.PanelClosedLoopX = new System.Windows.Forms.Panel();
            this.BtnReferencingX = new SuperAgilisGUI.CtrlRoundButton();
            this.FullPosBarX = new SuperAgilisGUI.CtrlFullPositionBar();
            this.GrpMotionConfig = new System.Windows.Forms.GroupBox();
            this.BtnDeletePosX = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnGoToSavedPosX = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnRenameSavedPosX = new SuperAgilisGUI.CtrlRoundButton();
            this.CmbSavedPosX = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.BtnSetEndOfRunX = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnSavePosX = new SuperAgilisGUI.CtrlRoundButton();
            this.SpinMaxEORX = new SuperAgilisGUI.CtrlSpinner();
            this.label27 = new System.Windows.Forms.Label();
            this.SpinMinEORX = new SuperAgilisGUI.CtrlSpinner();
            this.label26 = new System.Windows.Forms.Label();
            this.GrpCycleMotion = new System.Windows.Forms.GroupBox();
            this.BtnGoPos2X = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnGoPos1X = new SuperAgilisGUI.CtrlRoundButton();
            this.label25 = new System.Windows.Forms.Label();
            this.SpinTargetPos2X = new SuperAgilisGUI.CtrlSpinner();
            this.label24 = new System.Windows.Forms.Label();
            this.SpinTargetPos1X = new SuperAgilisGUI.CtrlSpinner();
            this.LblBtnDwell = new System.Windows.Forms.Label();
            this.SpinDwellTimeX = new SuperAgilisGUI.CtrlSpinner();
            this.BtnRunCycleX = new SuperAgilisGUI.CtrlRoundButton();
            this.LblTextCurrentCycle = new System.Windows.Forms.Label();
            this.EdtCurrentCycleX = new SuperAgilisGUI.CtrlTextBox();
            this.LblSpinCycleCount = new System.Windows.Forms.Label();
            this.SpinCycleCountX = new SuperAgilisGUI.CtrlSpinner();
            this.label20 = new System.Windows.Forms.Label();
            this.EdtIncrementalMotionX = new SuperAgilisGUI.CtrlTextBox();
            this.BtnClosedLoopIncX = new SuperAgilisGUI.CtrlArrowButton();
            this.BtnClosedLoopDecX = new SuperAgilisGUI.CtrlArrowButton();
            this.PanelOpenLoopX = new System.Windows.Forms.Panel();
            this.SldxfX = new SuperAgilisGUI.CtrlSlider();
            this.SldxuPX = new SuperAgilisGUI.CtrlSlider();
            this.SldxuMX = new SuperAgilisGUI.CtrlSlider();
            this.BtnEnterScanX = new SuperAgilisGUI.CtrlRoundButton();
            this.BarScanX = new SuperAgilisGUI.CtrlSlider();
            this.LblOpenLoopPosX = new System.Windows.Forms.Label();
            this.LblBtnSteps = new System.Windows.Forms.Label();
            this.EdtStepCountX = new SuperAgilisGUI.CtrlTextBox();
            this.BtnOpenLoopIncMoreX = new SuperAgilisGUI.CtrlDoubleArrowButton();
            this.BtnOpenLoopDecMoreX = new SuperAgilisGUI.CtrlDoubleArrowButton();
            this.BtnOpenLoopClearX = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnOpenLoopDecX = new SuperAgilisGUI.CtrlArrowButton();
            this.BtnOpenLoopIncX = new SuperAgilisGUI.CtrlArrowButton();
            this.TabMainY = new System.Windows.Forms.TabPage();
            this.ctrlLabel2 = new SuperAgilisGUI.Components.CtrlLabel();
            this.ctrlLabel1 = new SuperAgilisGUI.Components.CtrlLabel();
            this.BtnMultiActionY = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnStopY = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnResetY = new SuperAgilisGUI.CtrlRoundButton();
            this.LblRealPosY = new System.Windows.Forms.Label();
            this.PanelClosedLoopY = new System.Windows.Forms.Panel();
            this.BtnReferencingY = new SuperAgilisGUI.CtrlRoundButton();
            this.FullPosBarY = new SuperAgilisGUI.CtrlFullPositionBar();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.BtnDeletePosY = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnGoToSavedPosY = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnRenameSavedPosY = new SuperAgilisGUI.CtrlRoundButton();
            this.CmbSavedPosY = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ctrlRoundButton5 = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnSavePosY = new SuperAgilisGUI.CtrlRoundButton();
            this.SpinMaxEORY = new SuperAgilisGUI.CtrlSpinner();
            this.label16 = new System.Windows.Forms.Label();
            this.SpinMinEORY = new SuperAgilisGUI.CtrlSpinner();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.BtnGoPos2Y = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnGoPos1Y = new SuperAgilisGUI.CtrlRoundButton();
            this.label21 = new System.Windows.Forms.Label();
            this.SpinTargetPos2Y = new SuperAgilisGUI.CtrlSpinner();
            this.label22 = new System.Windows.Forms.Label();
            this.SpinTargetPos1Y = new SuperAgilisGUI.CtrlSpinner();
            this.label23 = new System.Windows.Forms.Label();
            this.SpinDwellTimeY = new SuperAgilisGUI.CtrlSpinner();
            this.BtnRunCycleY = new SuperAgilisGUI.CtrlRoundButton();
            this.label29 = new System.Windows.Forms.Label();
            this.EdtCurrentCycleY = new SuperAgilisGUI.CtrlTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.SpinCycleCountY = new SuperAgilisGUI.CtrlSpinner();
            this.label31 = new System.Windows.Forms.Label();
            this.EdtIncrementalMotionY = new SuperAgilisGUI.CtrlTextBox();
            this.BtnClosedLoopIncY = new SuperAgilisGUI.CtrlArrowButton();
            this.BtnClosedLoopDecY = new SuperAgilisGUI.CtrlArrowButton();
            this.PanelOpenLoopY = new System.Windows.Forms.Panel();
            this.SldxfY = new SuperAgilisGUI.CtrlSlider();
            this.SldxuPY = new SuperAgilisGUI.CtrlSlider();
            this.SldxuMY = new SuperAgilisGUI.CtrlSlider();
            this.BtnEnterScanY = new SuperAgilisGUI.CtrlRoundButton();
            this.BarScanY = new SuperAgilisGUI.CtrlSlider();
            this.LblOpenLoopPosY = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.EdtStepCountY = new SuperAgilisGUI.CtrlTextBox();
            this.BtnOpenLoopIncMoreY = new SuperAgilisGUI.CtrlDoubleArrowButton();
            this.BtnOpenLoopDecMoreY = new SuperAgilisGUI.CtrlDoubleArrowButton();
            this.BtnOpenLoopClearY = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnOpenLoopDecY = new SuperAgilisGUI.CtrlArrowButton();
            this.BtnOpenLoopIncY = new SuperAgilisGUI.CtrlArrowButton();
            this.TabJogging = new System.Windows.Forms.TabPage();
            this.LblJogPosY = new System.Windows.Forms.Label();
            this.LblJogPosX = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.ChkJogEnableY = new SuperAgilisGUI.CtrlToggleButton();
            this.ChkJogEnableX = new SuperAgilisGUI.CtrlToggleButton();
            this.JogGrid = new SuperAgilisGUI.CtrlJogGrid();
            this.label7 = new System.Windows.Forms.Label();
            this.JogSpeedSelector = new SuperAgilisGUI.Components.CtrlSpeedSelector();
            this.label32 = new System.Windows.Forms.Label();
            this.JogStepSize = new SuperAgilisGUI.CtrlSlider();
            this.TabTracking = new System.Windows.Forms.TabPage();
            this.LblTrackingStageNotRefY = new System.Windows.Forms.Label();
            this.LblTrackingStageNotRefX = new System.Windows.Forms.Label();
            this.BtnTrackingStop = new SuperAgilisGUI.CtrlRoundButton();
            this.LblTrackingScale = new System.Windows.Forms.Label();
            this.PictScale = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnTrackingPosDelete = new SuperAgilisGUI.CtrlRoundButton();
            this.label5 = new System.Windows.Forms.Label();
            this.BtnTrackingGoto = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnTrackingSavePos = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnTrackingRename = new SuperAgilisGUI.CtrlRoundButton();
            this.CmbTrackingPos = new System.Windows.Forms.ComboBox();
            this.BtnTrackingExecRef = new SuperAgilisGUI.CtrlRoundButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ChkTrackingEnableY = new SuperAgilisGUI.CtrlToggleButton();
            this.ChkTrackingEnableX = new SuperAgilisGUI.CtrlToggleButton();
            this.LblTrackPosY = new System.Windows.Forms.Label();
            this.LblTrackPosX = new System.Windows.Forms.Label();
            this.GridTracking = new SuperAgilisGUI.CtrlGridControl();
            this.TabDiagnostics = new System.Windows.Forms.TabPage();
            this.BtnSaveHistoryAsCmd = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnClearHistory = new SuperAgilisGUI.CtrlRoundButton();
            this.BtnSaveCmdHistory = new SuperAgilisGUI.CtrlRoundButton();
            this.GrpCmdAxe = new System.Windows.Forms.GroupBox();
            this.RadioAxeY = new System.Windows.Forms.RadioButton();
            this.RadioAxeX = new System.Windows.Forms.RadioButton();
            this.BtnSendCommandFile = new SuperAgilisGUI.CtrlRoundButton();
            this.EdtCommand = new SuperAgilisGUI.CtrlTextBox();
            this.BtnSendCmd = new SuperAgilisGUI.CtrlRoundButton();
            this.LstCmdHistory = new System.Windows.Forms.ListView();
            this.ClmAxe = new System.Windows.Forms.ColumnHeader();
            this.ClmCommand = new System.Windows.Forms.ColumnHeader();
            this.ClmLibError = new System.Windows.Forms.ColumnHeader();
            this.ClmResponse = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TabAbout = new System.Windows.Forms.TabPage();
            this.LstAbout = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.StatusBar.SuspendLayout();
            this.CtxMenuHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogo)).BeginInit();
            this.TabMain.SuspendLayout();
            this.TabConf.SuspendLayout();
            this.GrpCfgRefY.SuspendLayout();
            this.GrpCfgRefX.SuspendLayout();
            this.GrbDebug.SuspendLayout();
            this.GrpCfgDiag.SuspendLayout();
            this.GrpCfgCon.SuspendLayout();
            this.GrpCfgUI.SuspendLayout();
            this.GrpCfgLog.SuspendLayout();
            this.TabMainX.SuspendLayout();
            this.PanelClosedLoopX.SuspendLayout();
            this.GrpMotionConfig.SuspendLayout();
            this.GrpCycleMotion.SuspendLayout();
            this.PanelOpenLoopX.SuspendLayout();
            this.TabMainY.SuspendLayout();
            this.PanelClosedLoopY.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.PanelOpenLoopY.SuspendLayout();
            this.TabJogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.TabTracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictScale)).BeginInit();
            this.panel1.SuspendLayout();
            this.TabDiagnostics.SuspendLayout();
            this.GrpCmdAxe.SuspendLayout();
            this.TabAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.AllowMerge = false;
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblStatusX,
            this.LblSep,
            this.LblStatusY});
            this.StatusBar.Location = new System.Drawing.Point(0, 791);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(933, 22);
            this.StatusBar.TabIndex = 3;
            // 
            // LblStatusX
            // 
            this.LblStatusX.Name = "LblStatusX";
            this.LblStatusX.Size = new System.Drawing.Size(131, 17);
            this.LblStatusX.Text = "STATUS X: Not connected";
            // 
            // LblSep
            // 
            this.LblSep.Name = "LblSep";
            this.LblSep.Size = new System.Drawing.Size(11, 17);
            this.LblSep.Text = "|";
            // 
            // LblStatusY
            // 
            this.LblStatusY.Name = "LblStatusY";
            this.LblStatusY.Size = new System.Drawing.Size(131, 17);
            this.LblStatusY.Text = "STATUS Y: Not connected";
            // 
            // TmrRefresh
            // 
            this.TmrRefresh.Interval = 500;
            this.TmrRefresh.Tick += new System.EventHandler(this.TmrRefresh_Tick);
            // 
            // CtxMenuHistory
            // 
            this.CtxMenuHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.executeCommandToolStripMenuItem,
            this.toolStripSeparator2,
            this.deleteCommandToolStripMenuItem,
            this.toolStripSeparator1,
            this.clearHistoryToolStripMenuItem});
            this.CtxMenuHistory.Name = "CtxMenuHistory";
            this.CtxMenuHistory.Size = new System.Drawing.Size(162, 82);
            // 
            // executeCommandToolStripMenuItem
            // 
            this.executeCommandToolStripMenuItem.Name = "executeCommandToolStripMenuItem";
            this.executeCommandToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.executeCommandToolStripMenuItem.Text = "Execute command";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // deleteCommandToolStripMenuItem
            // 
            this.deleteCommandToolStripMenuItem.Name = "deleteCommandToolStripMenuItem";
            this.deleteCommandToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.deleteCommandToolStripMenuItem.Text = "Delete command";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(158, 6);
            // 
            // clearHistoryToolStripMenuItem
            // 
            this.clearHistoryToolStripMenuItem.Name = "clearHistoryToolStripMenuItem";
            this.clearHistoryToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.clearHistoryToolStripMenuItem.Text = "Clear history";
            // 
            // TmrCom
            // 
            this.TmrCom.Interval = 5000;
            this.TmrCom.Tick += new System.EventHandler(this.TmrCom_Tick);
            // 
            // PicLogo
            // 
            this.PicLogo.Image = ((System.Drawing.Image)(resources.GetObject("PicLogo.Image")));
            this.PicLogo.InitialImage = null;
            this.PicLogo.Location = new System.Drawing.Point(649, 1);
            this.PicLogo.Name = "PicLogo";
            this.PicLogo.Size = new System.Drawing.Size(268, 35);
            this.PicLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicLogo.TabIndex = 19;
            this.PicLogo.TabStop = false;
            // 
            // TxtLog
            // 
            this.TxtLog.Location = new System.Drawing.Point(14, 688);
            this.TxtLog.Name = "TxtLog";
            this.TxtLog.Size = new System.Drawing.Size(874, 96);
            this.TxtLog.TabIndex = 21;
            this.TxtLog.Text = "";
            // 
            // BtnClearLogs
            // 
            this.BtnClearLogs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnClearLogs.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnClearLogs.ForeColor = System.Drawing.Color.White;
            this.BtnClearLogs.Location = new System.Drawing.Point(892, 687);
            this.BtnClearLogs.Name = "BtnClearLogs";
            this.BtnClearLogs.Size = new System.Drawing.Size(23, 97);
            this.BtnClearLogs.TabIndex = 20;
            this.BtnClearLogs.Text = "C L E A R";
            this.BtnClearLogs.Click += new System.EventHandler(this.BtnClearLogs_Click);
            // 
            // TabMain
            // 
            this.TabMain.ActiveTabColor = System.Drawing.Color.Black;
            this.TabMain.ActiveTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.TabMain.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.TabMain.BorderSize = 2;
            this.TabMain.Controls.Add(this.TabConf);
            this.TabMain.Controls.Add(this.TabMainX);
            this.TabMain.Controls.Add(this.TabMainY);
            this.TabMain.Controls.Add(this.TabJogging);
            this.TabMain.Controls.Add(this.TabTracking);
            this.TabMain.Controls.Add(this.TabDiagnostics);
            this.TabMain.Controls.Add(this.TabAbout);
            this.TabMain.DividerColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.TabMain.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TabMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TabMain.InactiveTabColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.TabMain.InactiveTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabMain.IndicatorSize = 6;
            this.TabMain.ItemSize = new System.Drawing.Size(200, 21);
            this.TabMain.Location = new System.Drawing.Point(14, 15);
            this.TabMain.Multiline = true;
            this.TabMain.Name = "TabMain";
            this.TabMain.Padding = new System.Drawing.Point(8, 3);
            this.TabMain.SelectedIndex = 0;
            this.TabMain.Size = new System.Drawing.Size(905, 672);
            this.TabMain.TabColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.TabMain.TabIndex = 0;
            // 
            // TabConf
            // 
            this.TabConf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabConf.Controls.Add(this.GrpCfgRefY);
            this.TabConf.Controls.Add(this.GrpCfgRefX);
            this.TabConf.Controls.Add(this.GrbDebug);
            this.TabConf.Controls.Add(this.GrpCfgDiag);
            this.TabConf.Controls.Add(this.GrpCfgCon);
            this.TabConf.Controls.Add(this.GrpCfgUI);
            this.TabConf.Controls.Add(this.GrpCfgLog);
            this.TabConf.Location = new System.Drawing.Point(4, 25);
            this.TabConf.Name = "TabConf";
            this.TabConf.Padding = new System.Windows.Forms.Padding(3);
            this.TabConf.Size = new System.Drawing.Size(897, 643);
            this.TabConf.TabIndex = 0;
            this.TabConf.Text = "Configuration";
            // 
            // GrpCfgRefY
            // 
            this.GrpCfgRefY.Controls.Add(this.EdtRFMY);
            this.GrpCfgRefY.Controls.Add(this.RdioRefRFMY);
            this.GrpCfgRefY.Controls.Add(this.RdioRefRFPY);
            this.GrpCfgRefY.Controls.Add(this.RdioRefRFHY);
            this.GrpCfgRefY.Location = new System.Drawing.Point(418, 123);
            this.GrpCfgRefY.Name = "GrpCfgRefY";
            this.GrpCfgRefY.Size = new System.Drawing.Size(200, 111);
            this.GrpCfgRefY.TabIndex = 20;
            this.GrpCfgRefY.TabStop = false;
            this.GrpCfgRefY.Text = "Y referencing mode";
            // 
            // EdtRFMY
            // 
            this.EdtRFMY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtRFMY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtRFMY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.EdtRFMY.Location = new System.Drawing.Point(69, 72);
            this.EdtRFMY.Name = "EdtRFMY";
            this.EdtRFMY.Size = new System.Drawing.Size(113, 22);
            this.EdtRFMY.TabIndex = 7;
            this.EdtRFMY.Text = "0";
            this.EdtRFMY.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidatingInt);
            // 
            // RdioRefRFMY
            // 
            this.RdioRefRFMY.AutoSize = true;
            this.RdioRefRFMY.Location = new System.Drawing.Point(7, 73);
            this.RdioRefRFMY.Name = "RdioRefRFMY";
            this.RdioRefRFMY.Size = new System.Drawing.Size(54, 20);
            this.RdioRefRFMY.TabIndex = 6;
            this.RdioRefRFMY.TabStop = true;
            this.RdioRefRFMY.Text = "RFM";
            this.RdioRefRFMY.UseVisualStyleBackColor = true;
            // 
            // RdioRefRFPY
            // 
            this.RdioRefRFPY.AutoSize = true;
            this.RdioRefRFPY.Location = new System.Drawing.Point(7, 47);
            this.RdioRefRFPY.Name = "RdioRefRFPY";
            this.RdioRefRFPY.Size = new System.Drawing.Size(52, 20);
            this.RdioRefRFPY.TabIndex = 5;
            this.RdioRefRFPY.TabStop = true;
            this.RdioRefRFPY.Text = "RFP";
            this.RdioRefRFPY.UseVisualStyleBackColor = true;
            // 
            // RdioRefRFHY
            // 
            this.RdioRefRFHY.AutoSize = true;
            this.RdioRefRFHY.Checked = true;
            this.RdioRefRFHY.Location = new System.Drawing.Point(7, 21);
            this.RdioRefRFHY.Name = "RdioRefRFHY";
            this.RdioRefRFHY.Size = new System.Drawing.Size(52, 20);
            this.RdioRefRFHY.TabIndex = 4;
            this.RdioRefRFHY.TabStop = true;
            this.RdioRefRFHY.Text = "RFH";
            this.RdioRefRFHY.UseVisualStyleBackColor = true;
            // 
            // GrpCfgRefX
            // 
            this.GrpCfgRefX.Controls.Add(this.EdtRFMX);
            this.GrpCfgRefX.Controls.Add(this.RdioRefRFMX);
            this.GrpCfgRefX.Controls.Add(this.RdioRefRFPX);
            this.GrpCfgRefX.Controls.Add(this.RdioRefRFHX);
            this.GrpCfgRefX.Location = new System.Drawing.Point(418, 6);
            this.GrpCfgRefX.Name = "GrpCfgRefX";
            this.GrpCfgRefX.Size = new System.Drawing.Size(200, 111);
            this.GrpCfgRefX.TabIndex = 19;
            this.GrpCfgRefX.TabStop = false;
            this.GrpCfgRefX.Text = "X referencing mode";
            // 
            // EdtRFMX
            // 
            this.EdtRFMX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtRFMX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtRFMX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.EdtRFMX.Location = new System.Drawing.Point(68, 73);
            this.EdtRFMX.Name = "EdtRFMX";
            this.EdtRFMX.Size = new System.Drawing.Size(113, 22);
            this.EdtRFMX.TabIndex = 3;
            this.EdtRFMX.Text = "0";
            this.EdtRFMX.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidatingInt);
            // 
            // RdioRefRFMX
            // 
            this.RdioRefRFMX.AutoSize = true;
            this.RdioRefRFMX.Location = new System.Drawing.Point(6, 74);
            this.RdioRefRFMX.Name = "RdioRefRFMX";
            this.RdioRefRFMX.Size = new System.Drawing.Size(54, 20);
            this.RdioRefRFMX.TabIndex = 2;
            this.RdioRefRFMX.TabStop = true;
            this.RdioRefRFMX.Text = "RFM";
            this.RdioRefRFMX.UseVisualStyleBackColor = true;
            // 
            // RdioRefRFPX
            // 
            this.RdioRefRFPX.AutoSize = true;
            this.RdioRefRFPX.Location = new System.Drawing.Point(6, 48);
            this.RdioRefRFPX.Name = "RdioRefRFPX";
            this.RdioRefRFPX.Size = new System.Drawing.Size(52, 20);
            this.RdioRefRFPX.TabIndex = 1;
            this.RdioRefRFPX.TabStop = true;
            this.RdioRefRFPX.Text = "RFP";
            this.RdioRefRFPX.UseVisualStyleBackColor = true;
            // 
            // RdioRefRFHX
            // 
            this.RdioRefRFHX.AutoSize = true;
            this.RdioRefRFHX.Checked = true;
            this.RdioRefRFHX.Location = new System.Drawing.Point(6, 22);
            this.RdioRefRFHX.Name = "RdioRefRFHX";
            this.RdioRefRFHX.Size = new System.Drawing.Size(52, 20);
            this.RdioRefRFHX.TabIndex = 0;
            this.RdioRefRFHX.TabStop = true;
            this.RdioRefRFHX.Text = "RFH";
            this.RdioRefRFHX.UseVisualStyleBackColor = true;
            // 
            // GrbDebug
            // 
            this.GrbDebug.Controls.Add(this.BtnConfigClosed);
            this.GrbDebug.Controls.Add(this.BtnConfigOpen);
            this.GrbDebug.Location = new System.Drawing.Point(15, 504);
            this.GrbDebug.Name = "GrbDebug";
            this.GrbDebug.Size = new System.Drawing.Size(170, 115);
            this.GrbDebug.TabIndex = 18;
            this.GrbDebug.TabStop = false;
            this.GrbDebug.Text = "Debug version options";
            this.GrbDebug.Visible = false;
            // 
            // BtnConfigClosed
            // 
            this.BtnConfigClosed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnConfigClosed.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnConfigClosed.ForeColor = System.Drawing.Color.White;
            this.BtnConfigClosed.Location = new System.Drawing.Point(6, 63);
            this.BtnConfigClosed.Name = "BtnConfigClosed";
            this.BtnConfigClosed.Size = new System.Drawing.Size(158, 23);
            this.BtnConfigClosed.TabIndex = 20;
            this.BtnConfigClosed.Text = "Reconfig as closed loop";
            this.BtnConfigClosed.Click += new System.EventHandler(this.BtnConfigClosed_Click);
            // 
            // BtnConfigOpen
            // 
            this.BtnConfigOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnConfigOpen.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnConfigOpen.ForeColor = System.Drawing.Color.White;
            this.BtnConfigOpen.Location = new System.Drawing.Point(6, 34);
            this.BtnConfigOpen.Name = "BtnConfigOpen";
            this.BtnConfigOpen.Size = new System.Drawing.Size(158, 23);
            this.BtnConfigOpen.TabIndex = 19;
            this.BtnConfigOpen.Text = "Reconfig as OpenLoop";
            this.BtnConfigOpen.Click += new System.EventHandler(this.BtnConfigOpen_Click);
            // 
            // GrpCfgDiag
            // 
            this.GrpCfgDiag.Controls.Add(this.label19);
            this.GrpCfgDiag.Controls.Add(this.EdtDiagDelay);
            this.GrpCfgDiag.Location = new System.Drawing.Point(212, 265);
            this.GrpCfgDiag.Name = "GrpCfgDiag";
            this.GrpCfgDiag.Size = new System.Drawing.Size(200, 131);
            this.GrpCfgDiag.TabIndex = 12;
            this.GrpCfgDiag.TabStop = false;
            this.GrpCfgDiag.Text = "Diagnostics";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(4, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 16);
            this.label19.TabIndex = 17;
            this.label19.Text = "Delay";
            // 
            // EdtDiagDelay
            // 
            this.EdtDiagDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtDiagDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtDiagDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtDiagDelay.Location = new System.Drawing.Point(9, 37);
            this.EdtDiagDelay.Name = "EdtDiagDelay";
            this.EdtDiagDelay.Size = new System.Drawing.Size(166, 22);
            this.EdtDiagDelay.TabIndex = 16;
            this.EdtDiagDelay.Text = "500";
            this.EdtDiagDelay.TextChanged += new System.EventHandler(this.EdtDiagDelay_TextChanged);
            this.EdtDiagDelay.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidatingPositiveInt);
            // 
            // GrpCfgCon
            // 
            this.GrpCfgCon.Controls.Add(this.LblConnectedY);
            this.GrpCfgCon.Controls.Add(this.label8);
            this.GrpCfgCon.Controls.Add(this.label11);
            this.GrpCfgCon.Controls.Add(this.CmbComPortY);
            this.GrpCfgCon.Controls.Add(this.LblConnectedX);
            this.GrpCfgCon.Controls.Add(this.label17);
            this.GrpCfgCon.Controls.Add(this.label14);
            this.GrpCfgCon.Controls.Add(this.CmbComPortX);
            this.GrpCfgCon.Location = new System.Drawing.Point(6, 6);
            this.GrpCfgCon.Name = "GrpCfgCon";
            this.GrpCfgCon.Size = new System.Drawing.Size(200, 253);
            this.GrpCfgCon.TabIndex = 11;
            this.GrpCfgCon.TabStop = false;
            this.GrpCfgCon.Text = "Connection";
            // 
            // LblConnectedY
            // 
            this.LblConnectedY.AutoSize = true;
            this.LblConnectedY.ForeColor = System.Drawing.Color.Red;
            this.LblConnectedY.Location = new System.Drawing.Point(6, 200);
            this.LblConnectedY.Name = "LblConnectedY";
            this.LblConnectedY.Size = new System.Drawing.Size(92, 16);
            this.LblConnectedY.TabIndex = 16;
            this.LblConnectedY.Text = "Not connected";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 179);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 16);
            this.label8.TabIndex = 15;
            this.label8.Text = "State";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 127);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 14;
            this.label11.Text = "Axe Y Port";
            // 
            // CmbComPortY
            // 
            this.CmbComPortY.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmbComPortY.FormattingEnabled = true;
            this.CmbComPortY.Location = new System.Drawing.Point(6, 146);
            this.CmbComPortY.Name = "CmbComPortY";
            this.CmbComPortY.Size = new System.Drawing.Size(169, 24);
            this.CmbComPortY.TabIndex = 13;
            this.CmbComPortY.Tag = 1;
            this.CmbComPortY.SelectedIndexChanged += new System.EventHandler(this.CmbComPort_SelectedIndexChanged);
            // 
            // LblConnectedX
            // 
            this.LblConnectedX.AutoSize = true;
            this.LblConnectedX.ForeColor = System.Drawing.Color.Red;
            this.LblConnectedX.Location = new System.Drawing.Point(6, 95);
            this.LblConnectedX.Name = "LblConnectedX";
            this.LblConnectedX.Size = new System.Drawing.Size(92, 16);
            this.LblConnectedX.TabIndex = 12;
            this.LblConnectedX.Text = "Not connected";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 74);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 16);
            this.label17.TabIndex = 11;
            this.label17.Text = "State";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 16);
            this.label14.TabIndex = 10;
            this.label14.Text = "Axe X Port";
            // 
            // CmbComPortX
            // 
            this.CmbComPortX.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmbComPortX.FormattingEnabled = true;
            this.CmbComPortX.Location = new System.Drawing.Point(6, 41);
            this.CmbComPortX.Name = "CmbComPortX";
            this.CmbComPortX.Size = new System.Drawing.Size(169, 24);
            this.CmbComPortX.TabIndex = 0;
            this.CmbComPortX.Tag = 0;
            this.CmbComPortX.SelectedIndexChanged += new System.EventHandler(this.CmbComPort_SelectedIndexChanged);
            // 
            // GrpCfgUI
            // 
            this.GrpCfgUI.Controls.Add(this.label37);
            this.GrpCfgUI.Controls.Add(this.ChkReverseY);
            this.GrpCfgUI.Controls.Add(this.label35);
            this.GrpCfgUI.Controls.Add(this.ChkReverseX);
            this.GrpCfgUI.Controls.Add(this.label13);
            this.GrpCfgUI.Controls.Add(this.EdtDigitsCount);
            this.GrpCfgUI.Controls.Add(this.label12);
            this.GrpCfgUI.Controls.Add(this.EdtPollingInterval);
            this.GrpCfgUI.Location = new System.Drawing.Point(6, 265);
            this.GrpCfgUI.Name = "GrpCfgUI";
            this.GrpCfgUI.Size = new System.Drawing.Size(200, 204);
            this.GrpCfgUI.TabIndex = 10;
            this.GrpCfgUI.TabStop = false;
            this.GrpCfgUI.Text = "UI Config";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(90, 149);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(74, 16);
            this.label37.TabIndex = 34;
            this.label37.Text = "Reverse Y";
            // 
            // ChkReverseY
            // 
            this.ChkReverseY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ChkReverseY.BarColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.ChkReverseY.BarColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ChkReverseY.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.ChkReverseY.Location = new System.Drawing.Point(9, 147);
            this.ChkReverseY.Name = "ChkReverseY";
            this.ChkReverseY.Size = new System.Drawing.Size(75, 20);
            this.ChkReverseY.State = false;
            this.ChkReverseY.TabIndex = 33;
            this.ChkReverseY.Text = "ctrlToggleButton4";
            this.ChkReverseY.OnStateChanged += new System.EventHandler(this.ChkReverseY_OnStateChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(90, 123);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(73, 16);
            this.label35.TabIndex = 32;
            this.label35.Text = "Reverse X";
            // 
            // ChkReverseX
            // 
            this.ChkReverseX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ChkReverseX.BarColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.ChkReverseX.BarColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ChkReverseX.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.ChkReverseX.Location = new System.Drawing.Point(9, 121);
            this.ChkReverseX.Name = "ChkReverseX";
            this.ChkReverseX.Size = new System.Drawing.Size(75, 20);
            this.ChkReverseX.State = false;
            this.ChkReverseX.TabIndex = 31;
            this.ChkReverseX.Text = "ctrlToggleButton2";
            this.ChkReverseX.OnStateChanged += new System.EventHandler(this.ChkReverseX_OnStateChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 16);
            this.label13.TabIndex = 17;
            this.label13.Text = "Digits count";
            // 
            // EdtDigitsCount
            // 
            this.EdtDigitsCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtDigitsCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtDigitsCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtDigitsCount.Location = new System.Drawing.Point(9, 83);
            this.EdtDigitsCount.Name = "EdtDigitsCount";
            this.EdtDigitsCount.Size = new System.Drawing.Size(166, 22);
            this.EdtDigitsCount.TabIndex = 16;
            this.EdtDigitsCount.Text = "6";
            this.EdtDigitsCount.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidatingPositiveInt);
            this.EdtDigitsCount.Validated += new System.EventHandler(this.EdtDigitsCount_Validated);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(121, 16);
            this.label12.TabIndex = 15;
            this.label12.Text = "Polling Interval (ms)";
            // 
            // EdtPollingInterval
            // 
            this.EdtPollingInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtPollingInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtPollingInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtPollingInterval.Location = new System.Drawing.Point(9, 38);
            this.EdtPollingInterval.Name = "EdtPollingInterval";
            this.EdtPollingInterval.Size = new System.Drawing.Size(166, 22);
            this.EdtPollingInterval.TabIndex = 14;
            this.EdtPollingInterval.Text = "500";
            this.EdtPollingInterval.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidatingPositiveInt);
            this.EdtPollingInterval.Validated += new System.EventHandler(this.EdtPollingInterval_Validated);
            // 
            // GrpCfgLog
            // 
            this.GrpCfgLog.Controls.Add(this.BtnSelectPath);
            this.GrpCfgLog.Controls.Add(this.ChkLogInfo);
            this.GrpCfgLog.Controls.Add(this.ChkLogError);
            this.GrpCfgLog.Controls.Add(this.ChkLogDebug);
            this.GrpCfgLog.Controls.Add(this.label9);
            this.GrpCfgLog.Controls.Add(this.EdtLogFileName);
            this.GrpCfgLog.Controls.Add(this.EdtLogFilePath);
            this.GrpCfgLog.Controls.Add(this.label10);
            this.GrpCfgLog.Location = new System.Drawing.Point(212, 6);
            this.GrpCfgLog.Name = "GrpCfgLog";
            this.GrpCfgLog.Size = new System.Drawing.Size(200, 253);
            this.GrpCfgLog.TabIndex = 9;
            this.GrpCfgLog.TabStop = false;
            this.GrpCfgLog.Text = "Logging";
            // 
            // BtnSelectPath
            // 
            this.BtnSelectPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSelectPath.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSelectPath.ForeColor = System.Drawing.Color.White;
            this.BtnSelectPath.Location = new System.Drawing.Point(15, 128);
            this.BtnSelectPath.Name = "BtnSelectPath";
            this.BtnSelectPath.Size = new System.Drawing.Size(89, 23);
            this.BtnSelectPath.TabIndex = 15;
            this.BtnSelectPath.Text = "Change Path";
            this.BtnSelectPath.Click += new System.EventHandler(this.BtnSelectPath_Click);
            // 
            // ChkLogInfo
            // 
            this.ChkLogInfo.AutoSize = true;
            this.ChkLogInfo.Location = new System.Drawing.Point(15, 199);
            this.ChkLogInfo.Name = "ChkLogInfo";
            this.ChkLogInfo.Size = new System.Drawing.Size(47, 20);
            this.ChkLogInfo.TabIndex = 14;
            this.ChkLogInfo.Text = "Info";
            this.ChkLogInfo.UseVisualStyleBackColor = true;
            this.ChkLogInfo.CheckedChanged += new System.EventHandler(this.ChkLogInfo_CheckedChanged);
            // 
            // ChkLogError
            // 
            this.ChkLogError.AutoSize = true;
            this.ChkLogError.Location = new System.Drawing.Point(15, 225);
            this.ChkLogError.Name = "ChkLogError";
            this.ChkLogError.Size = new System.Drawing.Size(55, 20);
            this.ChkLogError.TabIndex = 13;
            this.ChkLogError.Text = "Error";
            this.ChkLogError.UseVisualStyleBackColor = true;
            this.ChkLogError.CheckedChanged += new System.EventHandler(this.ChkLogError_CheckedChanged);
            // 
            // ChkLogDebug
            // 
            this.ChkLogDebug.AutoSize = true;
            this.ChkLogDebug.Location = new System.Drawing.Point(15, 173);
            this.ChkLogDebug.Name = "ChkLogDebug";
            this.ChkLogDebug.Size = new System.Drawing.Size(64, 20);
            this.ChkLogDebug.TabIndex = 12;
            this.ChkLogDebug.Text = "Debug";
            this.ChkLogDebug.UseVisualStyleBackColor = true;
            this.ChkLogDebug.CheckedChanged += new System.EventHandler(this.ChkLogDebug_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = "File Name";
            // 
            // EdtLogFileName
            // 
            this.EdtLogFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtLogFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtLogFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtLogFileName.Location = new System.Drawing.Point(15, 54);
            this.EdtLogFileName.Name = "EdtLogFileName";
            this.EdtLogFileName.Size = new System.Drawing.Size(166, 22);
            this.EdtLogFileName.TabIndex = 8;
            this.EdtLogFileName.Text = "SA_Log.txt";
            this.EdtLogFileName.Validating += new System.ComponentModel.CancelEventHandler(this.EdtLogFile_Validating);
            this.EdtLogFileName.Validated += new System.EventHandler(this.EdtLogFile_Validated);
            // 
            // EdtLogFilePath
            // 
            this.EdtLogFilePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtLogFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtLogFilePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtLogFilePath.Location = new System.Drawing.Point(15, 99);
            this.EdtLogFilePath.Name = "EdtLogFilePath";
            this.EdtLogFilePath.Size = new System.Drawing.Size(166, 22);
            this.EdtLogFilePath.TabIndex = 10;
            this.EdtLogFilePath.Validating += new System.ComponentModel.CancelEventHandler(this.EdtLogFile_Validating);
            this.EdtLogFilePath.Validated += new System.EventHandler(this.EdtLogFile_Validated);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 16);
            this.label10.TabIndex = 11;
            this.label10.Text = "Path";
            // 
            // TabMainX
            // 
            this.TabMainX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabMainX.Controls.Add(this.LblClosedLoopCaptionX);
            this.TabMainX.Controls.Add(this.BtnResetX);
            this.TabMainX.Controls.Add(this.LblOpenLoopCaptionX);
            this.TabMainX.Controls.Add(this.LblRealPosX);
            this.TabMainX.Controls.Add(this.BtnMultiActionX);
            this.TabMainX.Controls.Add(this.BtnStopX);
            this.TabMainX.Controls.Add(this.PanelClosedLoopX);
            this.TabMainX.Controls.Add(this.PanelOpenLoopX);
            this.TabMainX.Location = new System.Drawing.Point(4, 25);
            this.TabMainX.Name = "TabMainX";
            this.TabMainX.Padding = new System.Windows.Forms.Padding(3);
            this.TabMainX.Size = new System.Drawing.Size(897, 643);
            this.TabMainX.TabIndex = 1;
            this.TabMainX.Text = "Main X";
            // 
            // LblClosedLoopCaptionX
            // 
            this.LblClosedLoopCaptionX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.LblClosedLoopCaptionX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.LblClosedLoopCaptionX.BorderSize = 3;
            this.LblClosedLoopCaptionX.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LblClosedLoopCaptionX.ForeColor = System.Drawing.Color.White;
            this.LblClosedLoopCaptionX.Location = new System.Drawing.Point(3, 258);
            this.LblClosedLoopCaptionX.Name = "LblClosedLoopCaptionX";
            this.LblClosedLoopCaptionX.Size = new System.Drawing.Size(885, 23);
            this.LblClosedLoopCaptionX.TabIndex = 12;
            this.LblClosedLoopCaptionX.Text = " Closed Loop";
            this.LblClosedLoopCaptionX.TextAlign = System.Drawing.StringAlignment.Near;
            // 
            // BtnResetX
            // 
            this.BtnResetX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnResetX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnResetX.ForeColor = System.Drawing.Color.White;
            this.BtnResetX.Location = new System.Drawing.Point(6, 7);
            this.BtnResetX.Name = "BtnResetX";
            this.BtnResetX.Size = new System.Drawing.Size(75, 23);
            this.BtnResetX.TabIndex = 6;
            this.BtnResetX.Tag = 0;
            this.BtnResetX.Text = "Reset";
            this.BtnResetX.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // LblOpenLoopCaptionX
            // 
            this.LblOpenLoopCaptionX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.LblOpenLoopCaptionX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.LblOpenLoopCaptionX.BorderSize = 3;
            this.LblOpenLoopCaptionX.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LblOpenLoopCaptionX.ForeColor = System.Drawing.Color.White;
            this.LblOpenLoopCaptionX.Location = new System.Drawing.Point(3, 35);
            this.LblOpenLoopCaptionX.Name = "LblOpenLoopCaptionX";
            this.LblOpenLoopCaptionX.Size = new System.Drawing.Size(885, 25);
            this.LblOpenLoopCaptionX.TabIndex = 10;
            this.LblOpenLoopCaptionX.Text = " Open Loop";
            this.LblOpenLoopCaptionX.TextAlign = System.Drawing.StringAlignment.Near;
            // 
            // LblRealPosX
            // 
            this.LblRealPosX.Location = new System.Drawing.Point(87, 10);
            this.LblRealPosX.Name = "LblRealPosX";
            this.LblRealPosX.Size = new System.Drawing.Size(196, 16);
            this.LblRealPosX.TabIndex = 0;
            this.LblRealPosX.Text = "Encoder Pos :";
            this.LblRealPosX.Visible = false;
            // 
            // BtnMultiActionX
            // 
            this.BtnMultiActionX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnMultiActionX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnMultiActionX.ForeColor = System.Drawing.Color.White;
            this.BtnMultiActionX.Location = new System.Drawing.Point(793, 143);
            this.BtnMultiActionX.Name = "BtnMultiActionX";
            this.BtnMultiActionX.Size = new System.Drawing.Size(91, 64);
            this.BtnMultiActionX.TabIndex = 4;
            this.BtnMultiActionX.Tag = 0;
            this.BtnMultiActionX.Text = "Activate Closed Loop";
            this.BtnMultiActionX.Click += new System.EventHandler(this.BtnMultiAction_Click);
            // 
            // BtnStopX
            // 
            this.BtnStopX.BackColor = System.Drawing.Color.Red;
            this.BtnStopX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnStopX.ForeColor = System.Drawing.Color.White;
            this.BtnStopX.Location = new System.Drawing.Point(793, 69);
            this.BtnStopX.Name = "BtnStopX";
            this.BtnStopX.Size = new System.Drawing.Size(91, 64);
            this.BtnStopX.TabIndex = 3;
            this.BtnStopX.Tag = 0;
            this.BtnStopX.Text = "STOP";
            this.BtnStopX.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // PanelClosedLoopX
            // 
            this.PanelClosedLoopX.BackColor = System.Drawing.Color.White;
            this.PanelClosedLoopX.Controls.Add(this.BtnReferencingX);
            this.PanelClosedLoopX.Controls.Add(this.FullPosBarX);
            this.PanelClosedLoopX.Controls.Add(this.GrpMotionConfig);
            this.PanelClosedLoopX.Controls.Add(this.GrpCycleMotion);
            this.PanelClosedLoopX.Controls.Add(this.label20);
            this.PanelClosedLoopX.Controls.Add(this.EdtIncrementalMotionX);
            this.PanelClosedLoopX.Controls.Add(this.BtnClosedLoopIncX);
            this.PanelClosedLoopX.Controls.Add(this.BtnClosedLoopDecX);
            this.PanelClosedLoopX.Location = new System.Drawing.Point(3, 285);
            this.PanelClosedLoopX.Name = "PanelClosedLoopX";
            this.PanelClosedLoopX.Size = new System.Drawing.Size(885, 358);
            this.PanelClosedLoopX.TabIndex = 2;
            // 
            // BtnReferencingX
            // 
            this.BtnReferencingX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnReferencingX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnReferencingX.ForeColor = System.Drawing.Color.White;
            this.BtnReferencingX.Location = new System.Drawing.Point(328, 7);
            this.BtnReferencingX.Name = "BtnReferencingX";
            this.BtnReferencingX.Size = new System.Drawing.Size(133, 23);
            this.BtnReferencingX.TabIndex = 7;
            this.BtnReferencingX.Tag = 0;
            this.BtnReferencingX.Text = "Execute Referencing";
            this.BtnReferencingX.Click += new System.EventHandler(this.BtnRFM_Click);
            // 
            // FullPosBarX
            // 
            this.FullPosBarX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.FullPosBarX.Digits = 6;
            this.FullPosBarX.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FullPosBarX.ForeColor = System.Drawing.Color.Black;
            this.FullPosBarX.Location = new System.Drawing.Point(203, 36);
            this.FullPosBarX.Name = "FullPosBarX";
            this.FullPosBarX.Size = new System.Drawing.Size(382, 62);
            this.FullPosBarX.TabIndex = 8;
            this.FullPosBarX.Tag = 0;
            this.FullPosBarX.Text = "ctrlFullPositionBar1";
            // 
            // GrpMotionConfig
            // 
            this.GrpMotionConfig.Controls.Add(this.BtnDeletePosX);
            this.GrpMotionConfig.Controls.Add(this.BtnGoToSavedPosX);
            this.GrpMotionConfig.Controls.Add(this.BtnRenameSavedPosX);
            this.GrpMotionConfig.Controls.Add(this.CmbSavedPosX);
            this.GrpMotionConfig.Controls.Add(this.label28);
            this.GrpMotionConfig.Controls.Add(this.BtnSetEndOfRunX);
            this.GrpMotionConfig.Controls.Add(this.BtnSavePosX);
            this.GrpMotionConfig.Controls.Add(this.SpinMaxEORX);
            this.GrpMotionConfig.Controls.Add(this.label27);
            this.GrpMotionConfig.Controls.Add(this.SpinMinEORX);
            this.GrpMotionConfig.Controls.Add(this.label26);
            this.GrpMotionConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.GrpMotionConfig.Location = new System.Drawing.Point(4, 229);
            this.GrpMotionConfig.Name = "GrpMotionConfig";
            this.GrpMotionConfig.Size = new System.Drawing.Size(877, 124);
            this.GrpMotionConfig.TabIndex = 11;
            this.GrpMotionConfig.TabStop = false;
            this.GrpMotionConfig.Text = "Motion Configuration";
            // 
            // BtnDeletePosX
            // 
            this.BtnDeletePosX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnDeletePosX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnDeletePosX.ForeColor = System.Drawing.Color.White;
            this.BtnDeletePosX.Location = new System.Drawing.Point(530, 72);
            this.BtnDeletePosX.Name = "BtnDeletePosX";
            this.BtnDeletePosX.Size = new System.Drawing.Size(75, 23);
            this.BtnDeletePosX.TabIndex = 11;
            this.BtnDeletePosX.Tag = 0;
            this.BtnDeletePosX.Text = "Delete";
            this.BtnDeletePosX.Click += new System.EventHandler(this.BtnDeletePos_Click);
            // 
            // BtnGoToSavedPosX
            // 
            this.BtnGoToSavedPosX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnGoToSavedPosX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnGoToSavedPosX.ForeColor = System.Drawing.Color.White;
            this.BtnGoToSavedPosX.Location = new System.Drawing.Point(692, 72);
            this.BtnGoToSavedPosX.Name = "BtnGoToSavedPosX";
            this.BtnGoToSavedPosX.Size = new System.Drawing.Size(75, 23);
            this.BtnGoToSavedPosX.TabIndex = 10;
            this.BtnGoToSavedPosX.Tag = 0;
            this.BtnGoToSavedPosX.Text = "Go To";
            this.BtnGoToSavedPosX.Click += new System.EventHandler(this.BtnGoToSavedPos_Click);
            // 
            // BtnRenameSavedPosX
            // 
            this.BtnRenameSavedPosX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnRenameSavedPosX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnRenameSavedPosX.ForeColor = System.Drawing.Color.White;
            this.BtnRenameSavedPosX.Location = new System.Drawing.Point(611, 72);
            this.BtnRenameSavedPosX.Name = "BtnRenameSavedPosX";
            this.BtnRenameSavedPosX.Size = new System.Drawing.Size(75, 23);
            this.BtnRenameSavedPosX.TabIndex = 9;
            this.BtnRenameSavedPosX.Tag = 0;
            this.BtnRenameSavedPosX.Text = "Rename";
            this.BtnRenameSavedPosX.Click += new System.EventHandler(this.BtnRenameSavedPos_Click);
            // 
            // CmbSavedPosX
            // 
            this.CmbSavedPosX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.CmbSavedPosX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbSavedPosX.ForeColor = System.Drawing.Color.Black;
            this.CmbSavedPosX.FormattingEnabled = true;
            this.CmbSavedPosX.Location = new System.Drawing.Point(439, 42);
            this.CmbSavedPosX.Name = "CmbSavedPosX";
            this.CmbSavedPosX.Size = new System.Drawing.Size(422, 24);
            this.CmbSavedPosX.TabIndex = 8;
            this.CmbSavedPosX.Tag = 0;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(436, 23);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(94, 16);
            this.label28.TabIndex = 7;
            this.label28.Tag = 0;
            this.label28.Text = "Saved Position";
            // 
            // BtnSetEndOfRunX
            // 
            this.BtnSetEndOfRunX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSetEndOfRunX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSetEndOfRunX.ForeColor = System.Drawing.Color.White;
            this.BtnSetEndOfRunX.Location = new System.Drawing.Point(174, 61);
            this.BtnSetEndOfRunX.Name = "BtnSetEndOfRunX";
            this.BtnSetEndOfRunX.Size = new System.Drawing.Size(75, 23);
            this.BtnSetEndOfRunX.TabIndex = 6;
            this.BtnSetEndOfRunX.Tag = 0;
            this.BtnSetEndOfRunX.Text = "Set";
            this.BtnSetEndOfRunX.Click += new System.EventHandler(this.BtnSetEndOfRun_Click);
            // 
            // BtnSavePosX
            // 
            this.BtnSavePosX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSavePosX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSavePosX.ForeColor = System.Drawing.Color.White;
            this.BtnSavePosX.Location = new System.Drawing.Point(437, 72);
            this.BtnSavePosX.Name = "BtnSavePosX";
            this.BtnSavePosX.Size = new System.Drawing.Size(87, 23);
            this.BtnSavePosX.TabIndex = 3;
            this.BtnSavePosX.Tag = 0;
            this.BtnSavePosX.Text = "Save Pos";
            this.BtnSavePosX.Click += new System.EventHandler(this.BtnSavePos_Click);
            // 
            // SpinMaxEORX
            // 
            this.SpinMaxEORX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinMaxEORX.Digits = 8;
            this.SpinMaxEORX.ForeColor = System.Drawing.Color.Black;
            this.SpinMaxEORX.Increment = 0.1D;
            this.SpinMaxEORX.Location = new System.Drawing.Point(19, 87);
            this.SpinMaxEORX.MaxValue = 50D;
            this.SpinMaxEORX.MinValue = 0D;
            this.SpinMaxEORX.Name = "SpinMaxEORX";
            this.SpinMaxEORX.Size = new System.Drawing.Size(94, 23);
            this.SpinMaxEORX.TabIndex = 5;
            this.SpinMaxEORX.Tag = 0;
            this.SpinMaxEORX.Value = 0D;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 68);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(126, 16);
            this.label27.TabIndex = 4;
            this.label27.Text = "Maximum end of run";
            // 
            // SpinMinEORX
            // 
            this.SpinMinEORX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinMinEORX.Digits = 8;
            this.SpinMinEORX.ForeColor = System.Drawing.Color.Black;
            this.SpinMinEORX.Increment = 0.1D;
            this.SpinMinEORX.Location = new System.Drawing.Point(19, 42);
            this.SpinMinEORX.MaxValue = 50D;
            this.SpinMinEORX.MinValue = 0D;
            this.SpinMinEORX.Name = "SpinMinEORX";
            this.SpinMinEORX.Size = new System.Drawing.Size(94, 23);
            this.SpinMinEORX.TabIndex = 2;
            this.SpinMinEORX.Tag = 0;
            this.SpinMinEORX.Value = 0D;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 23);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(122, 16);
            this.label26.TabIndex = 1;
            this.label26.Text = "Minimum end of run";
            // 
            // GrpCycleMotion
            // 
            this.GrpCycleMotion.Controls.Add(this.BtnGoPos2X);
            this.GrpCycleMotion.Controls.Add(this.BtnGoPos1X);
            this.GrpCycleMotion.Controls.Add(this.label25);
            this.GrpCycleMotion.Controls.Add(this.SpinTargetPos2X);
            this.GrpCycleMotion.Controls.Add(this.label24);
            this.GrpCycleMotion.Controls.Add(this.SpinTargetPos1X);
            this.GrpCycleMotion.Controls.Add(this.LblBtnDwell);
            this.GrpCycleMotion.Controls.Add(this.SpinDwellTimeX);
            this.GrpCycleMotion.Controls.Add(this.BtnRunCycleX);
            this.GrpCycleMotion.Controls.Add(this.LblTextCurrentCycle);
            this.GrpCycleMotion.Controls.Add(this.EdtCurrentCycleX);
            this.GrpCycleMotion.Controls.Add(this.LblSpinCycleCount);
            this.GrpCycleMotion.Controls.Add(this.SpinCycleCountX);
            this.GrpCycleMotion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.GrpCycleMotion.Location = new System.Drawing.Point(4, 148);
            this.GrpCycleMotion.Name = "GrpCycleMotion";
            this.GrpCycleMotion.Size = new System.Drawing.Size(877, 80);
            this.GrpCycleMotion.TabIndex = 10;
            this.GrpCycleMotion.TabStop = false;
            this.GrpCycleMotion.Text = "Motion Cycle";
            // 
            // BtnGoPos2X
            // 
            this.BtnGoPos2X.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnGoPos2X.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnGoPos2X.ForeColor = System.Drawing.Color.White;
            this.BtnGoPos2X.Location = new System.Drawing.Point(817, 40);
            this.BtnGoPos2X.Name = "BtnGoPos2X";
            this.BtnGoPos2X.Size = new System.Drawing.Size(44, 23);
            this.BtnGoPos2X.TabIndex = 24;
            this.BtnGoPos2X.Tag = 0;
            this.BtnGoPos2X.Text = "Go";
            this.BtnGoPos2X.Click += new System.EventHandler(this.BtnGoPos2_Click);
            // 
            // BtnGoPos1X
            // 
            this.BtnGoPos1X.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnGoPos1X.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnGoPos1X.ForeColor = System.Drawing.Color.White;
            this.BtnGoPos1X.Location = new System.Drawing.Point(642, 40);
            this.BtnGoPos1X.Name = "BtnGoPos1X";
            this.BtnGoPos1X.Size = new System.Drawing.Size(44, 23);
            this.BtnGoPos1X.TabIndex = 23;
            this.BtnGoPos1X.Tag = 0;
            this.BtnGoPos1X.Text = "Go";
            this.BtnGoPos1X.Click += new System.EventHandler(this.BtnGoPos1_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label25.Location = new System.Drawing.Point(714, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(105, 16);
            this.label25.TabIndex = 22;
            this.label25.Text = "Target Position 2";
            // 
            // SpinTargetPos2X
            // 
            this.SpinTargetPos2X.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinTargetPos2X.Digits = 8;
            this.SpinTargetPos2X.ForeColor = System.Drawing.Color.Black;
            this.SpinTargetPos2X.Increment = 1D;
            this.SpinTargetPos2X.Location = new System.Drawing.Point(717, 40);
            this.SpinTargetPos2X.MaxValue = 100D;
            this.SpinTargetPos2X.MinValue = -100D;
            this.SpinTargetPos2X.Name = "SpinTargetPos2X";
            this.SpinTargetPos2X.Size = new System.Drawing.Size(94, 23);
            this.SpinTargetPos2X.TabIndex = 21;
            this.SpinTargetPos2X.Tag = 0;
            this.SpinTargetPos2X.Value = 0D;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label24.Location = new System.Drawing.Point(539, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(105, 16);
            this.label24.TabIndex = 20;
            this.label24.Text = "Target Position 1";
            // 
            // SpinTargetPos1X
            // 
            this.SpinTargetPos1X.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinTargetPos1X.Digits = 8;
            this.SpinTargetPos1X.ForeColor = System.Drawing.Color.Black;
            this.SpinTargetPos1X.Increment = 1D;
            this.SpinTargetPos1X.Location = new System.Drawing.Point(542, 40);
            this.SpinTargetPos1X.MaxValue = 100D;
            this.SpinTargetPos1X.MinValue = -100D;
            this.SpinTargetPos1X.Name = "SpinTargetPos1X";
            this.SpinTargetPos1X.Size = new System.Drawing.Size(94, 23);
            this.SpinTargetPos1X.TabIndex = 19;
            this.SpinTargetPos1X.Tag = 0;
            this.SpinTargetPos1X.Value = 0D;
            // 
            // LblBtnDwell
            // 
            this.LblBtnDwell.AutoSize = true;
            this.LblBtnDwell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.LblBtnDwell.Location = new System.Drawing.Point(125, 21);
            this.LblBtnDwell.Name = "LblBtnDwell";
            this.LblBtnDwell.Size = new System.Drawing.Size(39, 16);
            this.LblBtnDwell.TabIndex = 18;
            this.LblBtnDwell.Text = "Dwell";
            // 
            // SpinDwellTimeX
            // 
            this.SpinDwellTimeX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinDwellTimeX.Digits = 4;
            this.SpinDwellTimeX.ForeColor = System.Drawing.Color.Black;
            this.SpinDwellTimeX.Increment = 1D;
            this.SpinDwellTimeX.Location = new System.Drawing.Point(128, 40);
            this.SpinDwellTimeX.MaxValue = 1000D;
            this.SpinDwellTimeX.MinValue = 0D;
            this.SpinDwellTimeX.Name = "SpinDwellTimeX";
            this.SpinDwellTimeX.Size = new System.Drawing.Size(94, 23);
            this.SpinDwellTimeX.TabIndex = 17;
            this.SpinDwellTimeX.Tag = 0;
            this.SpinDwellTimeX.Value = 0D;
            // 
            // BtnRunCycleX
            // 
            this.BtnRunCycleX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnRunCycleX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnRunCycleX.ForeColor = System.Drawing.Color.White;
            this.BtnRunCycleX.Location = new System.Drawing.Point(243, 40);
            this.BtnRunCycleX.Name = "BtnRunCycleX";
            this.BtnRunCycleX.Size = new System.Drawing.Size(75, 23);
            this.BtnRunCycleX.TabIndex = 16;
            this.BtnRunCycleX.Tag = 0;
            this.BtnRunCycleX.Text = "Run Cycle";
            this.BtnRunCycleX.Click += new System.EventHandler(this.BtnRunCycle_Click);
            // 
            // LblTextCurrentCycle
            // 
            this.LblTextCurrentCycle.AutoSize = true;
            this.LblTextCurrentCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.LblTextCurrentCycle.Location = new System.Drawing.Point(344, 21);
            this.LblTextCurrentCycle.Name = "LblTextCurrentCycle";
            this.LblTextCurrentCycle.Size = new System.Drawing.Size(85, 16);
            this.LblTextCurrentCycle.TabIndex = 15;
            this.LblTextCurrentCycle.Text = "Current cycle";
            // 
            // EdtCurrentCycleX
            // 
            this.EdtCurrentCycleX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.EdtCurrentCycleX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EdtCurrentCycleX.Enabled = false;
            this.EdtCurrentCycleX.ForeColor = System.Drawing.Color.Black;
            this.EdtCurrentCycleX.Location = new System.Drawing.Point(341, 44);
            this.EdtCurrentCycleX.Name = "EdtCurrentCycleX";
            this.EdtCurrentCycleX.Size = new System.Drawing.Size(100, 15);
            this.EdtCurrentCycleX.TabIndex = 14;
            this.EdtCurrentCycleX.Tag = 0;
            // 
            // LblSpinCycleCount
            // 
            this.LblSpinCycleCount.AutoSize = true;
            this.LblSpinCycleCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.LblSpinCycleCount.Location = new System.Drawing.Point(16, 21);
            this.LblSpinCycleCount.Name = "LblSpinCycleCount";
            this.LblSpinCycleCount.Size = new System.Drawing.Size(79, 16);
            this.LblSpinCycleCount.TabIndex = 13;
            this.LblSpinCycleCount.Text = "Cycle Count";
            // 
            // SpinCycleCountX
            // 
            this.SpinCycleCountX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinCycleCountX.Digits = 0;
            this.SpinCycleCountX.ForeColor = System.Drawing.Color.Black;
            this.SpinCycleCountX.Increment = 1D;
            this.SpinCycleCountX.Location = new System.Drawing.Point(19, 40);
            this.SpinCycleCountX.MaxValue = 100D;
            this.SpinCycleCountX.MinValue = 0D;
            this.SpinCycleCountX.Name = "SpinCycleCountX";
            this.SpinCycleCountX.Size = new System.Drawing.Size(94, 23);
            this.SpinCycleCountX.TabIndex = 12;
            this.SpinCycleCountX.Tag = 0;
            this.SpinCycleCountX.Value = 0D;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label20.Location = new System.Drawing.Point(335, 102);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(118, 16);
            this.label20.TabIndex = 7;
            this.label20.Text = "Incremental Motion";
            // 
            // EdtIncrementalMotionX
            // 
            this.EdtIncrementalMotionX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtIncrementalMotionX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtIncrementalMotionX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtIncrementalMotionX.Location = new System.Drawing.Point(345, 121);
            this.EdtIncrementalMotionX.Name = "EdtIncrementalMotionX";
            this.EdtIncrementalMotionX.Size = new System.Drawing.Size(100, 22);
            this.EdtIncrementalMotionX.TabIndex = 6;
            this.EdtIncrementalMotionX.Tag = 0;
            this.EdtIncrementalMotionX.Text = "1";
            this.EdtIncrementalMotionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnClosedLoopIncX
            // 
            this.BtnClosedLoopIncX.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnClosedLoopIncX.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Right;
            this.BtnClosedLoopIncX.BackColor = System.Drawing.Color.White;
            this.BtnClosedLoopIncX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnClosedLoopIncX.CornerRounding = 5;
            this.BtnClosedLoopIncX.DrawBorder = true;
            this.BtnClosedLoopIncX.Location = new System.Drawing.Point(591, 27);
            this.BtnClosedLoopIncX.Name = "BtnClosedLoopIncX";
            this.BtnClosedLoopIncX.Size = new System.Drawing.Size(75, 79);
            this.BtnClosedLoopIncX.TabIndex = 2;
            this.BtnClosedLoopIncX.Tag = 0;
            this.BtnClosedLoopIncX.Text = "ctrlArrowButton4";
            this.BtnClosedLoopIncX.Click += new System.EventHandler(this.BtnClosedLoopInc_Click);
            // 
            // BtnClosedLoopDecX
            // 
            this.BtnClosedLoopDecX.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnClosedLoopDecX.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Left;
            this.BtnClosedLoopDecX.BackColor = System.Drawing.Color.White;
            this.BtnClosedLoopDecX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnClosedLoopDecX.CornerRounding = 5;
            this.BtnClosedLoopDecX.DrawBorder = true;
            this.BtnClosedLoopDecX.Location = new System.Drawing.Point(122, 27);
            this.BtnClosedLoopDecX.Name = "BtnClosedLoopDecX";
            this.BtnClosedLoopDecX.Size = new System.Drawing.Size(75, 79);
            this.BtnClosedLoopDecX.TabIndex = 2;
            this.BtnClosedLoopDecX.Tag = 0;
            this.BtnClosedLoopDecX.Text = "ctrlArrowButton2";
            this.BtnClosedLoopDecX.Click += new System.EventHandler(this.BtnClosedLoopDec_Click);
            // 
            // PanelOpenLoopX
            // 
            this.PanelOpenLoopX.BackColor = System.Drawing.Color.White;
            this.PanelOpenLoopX.Controls.Add(this.SldxfX);
            this.PanelOpenLoopX.Controls.Add(this.SldxuPX);
            this.PanelOpenLoopX.Controls.Add(this.SldxuMX);
            this.PanelOpenLoopX.Controls.Add(this.BtnEnterScanX);
            this.PanelOpenLoopX.Controls.Add(this.BarScanX);
            this.PanelOpenLoopX.Controls.Add(this.LblOpenLoopPosX);
            this.PanelOpenLoopX.Controls.Add(this.LblBtnSteps);
            this.PanelOpenLoopX.Controls.Add(this.EdtStepCountX);
            this.PanelOpenLoopX.Controls.Add(this.BtnOpenLoopIncMoreX);
            this.PanelOpenLoopX.Controls.Add(this.BtnOpenLoopDecMoreX);
            this.PanelOpenLoopX.Controls.Add(this.BtnOpenLoopClearX);
            this.PanelOpenLoopX.Controls.Add(this.BtnOpenLoopDecX);
            this.PanelOpenLoopX.Controls.Add(this.BtnOpenLoopIncX);
            this.PanelOpenLoopX.Location = new System.Drawing.Point(3, 64);
            this.PanelOpenLoopX.Name = "PanelOpenLoopX";
            this.PanelOpenLoopX.Size = new System.Drawing.Size(780, 190);
            this.PanelOpenLoopX.TabIndex = 1;
            // 
            // SldxfX
            // 
            this.SldxfX.BackColor = System.Drawing.SystemColors.Control;
            this.SldxfX.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.SldxfX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.SldxfX.Location = new System.Drawing.Point(188, 6);
            this.SldxfX.MaxValue = 10000F;
            this.SldxfX.MinValue = 1F;
            this.SldxfX.Name = "SldxfX";
            this.SldxfX.ShowValue = true;
            this.SldxfX.Size = new System.Drawing.Size(403, 16);
            this.SldxfX.TabIndex = 14;
            this.SldxfX.Tag = 0;
            this.SldxfX.Text = "XF";
            this.SldxfX.Value = 10000F;
            this.SldxfX.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Skewed;
            this.SldxfX.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.SldXF_OnValueChanged);
            // 
            // SldxuPX
            // 
            this.SldxuPX.BackColor = System.Drawing.SystemColors.Control;
            this.SldxuPX.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.SldxuPX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.SldxuPX.Enabled = false;
            this.SldxuPX.Location = new System.Drawing.Point(490, 28);
            this.SldxuPX.MaxValue = 100F;
            this.SldxuPX.MinValue = 1F;
            this.SldxuPX.Name = "SldxuPX";
            this.SldxuPX.ShowValue = true;
            this.SldxuPX.Size = new System.Drawing.Size(100, 16);
            this.SldxuPX.TabIndex = 13;
            this.SldxuPX.Tag = 0;
            this.SldxuPX.Text = "XU +";
            this.SldxuPX.Value = 50F;
            this.SldxuPX.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Normal;
            this.SldxuPX.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.SldXU_OnValueChanged);
            // 
            // SldxuMX
            // 
            this.SldxuMX.BackColor = System.Drawing.SystemColors.Control;
            this.SldxuMX.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.SldxuMX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.SldxuMX.Enabled = false;
            this.SldxuMX.Location = new System.Drawing.Point(188, 28);
            this.SldxuMX.MaxValue = -100F;
            this.SldxuMX.MinValue = -1F;
            this.SldxuMX.Name = "SldxuMX";
            this.SldxuMX.ShowValue = true;
            this.SldxuMX.Size = new System.Drawing.Size(100, 16);
            this.SldxuMX.TabIndex = 12;
            this.SldxuMX.Tag = 0;
            this.SldxuMX.Text = "XU -";
            this.SldxuMX.Value = -50F;
            this.SldxuMX.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Normal;
            this.SldxuMX.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.SldXU_OnValueChanged);
            // 
            // BtnEnterScanX
            // 
            this.BtnEnterScanX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnEnterScanX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnEnterScanX.ForeColor = System.Drawing.Color.White;
            this.BtnEnterScanX.Location = new System.Drawing.Point(4, 164);
            this.BtnEnterScanX.Name = "BtnEnterScanX";
            this.BtnEnterScanX.Size = new System.Drawing.Size(75, 23);
            this.BtnEnterScanX.TabIndex = 11;
            this.BtnEnterScanX.Tag = 0;
            this.BtnEnterScanX.Text = "Enter Scan";
            this.BtnEnterScanX.Click += new System.EventHandler(this.BtnEnterScanClick);
            // 
            // BarScanX
            // 
            this.BarScanX.BackColor = System.Drawing.SystemColors.Control;
            this.BarScanX.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BarScanX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.BarScanX.Enabled = false;
            this.BarScanX.Location = new System.Drawing.Point(85, 164);
            this.BarScanX.MaxValue = 96F;
            this.BarScanX.MinValue = 0F;
            this.BarScanX.Name = "BarScanX";
            this.BarScanX.ShowValue = false;
            this.BarScanX.Size = new System.Drawing.Size(614, 23);
            this.BarScanX.TabIndex = 10;
            this.BarScanX.Tag = 0;
            this.BarScanX.Text = "Scan";
            this.BarScanX.Value = 48F;
            this.BarScanX.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Normal;
            this.BarScanX.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.OnBarScanValueChanged);
            // 
            // LblOpenLoopPosX
            // 
            this.LblOpenLoopPosX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.LblOpenLoopPosX.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblOpenLoopPosX.ForeColor = System.Drawing.Color.Black;
            this.LblOpenLoopPosX.Location = new System.Drawing.Point(264, 56);
            this.LblOpenLoopPosX.Name = "LblOpenLoopPosX";
            this.LblOpenLoopPosX.Size = new System.Drawing.Size(259, 61);
            this.LblOpenLoopPosX.TabIndex = 0;
            this.LblOpenLoopPosX.Tag = 0;
            this.LblOpenLoopPosX.Text = "0,000000";
            this.LblOpenLoopPosX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblBtnSteps
            // 
            this.LblBtnSteps.AutoSize = true;
            this.LblBtnSteps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.LblBtnSteps.Location = new System.Drawing.Point(372, 119);
            this.LblBtnSteps.Name = "LblBtnSteps";
            this.LblBtnSteps.Size = new System.Drawing.Size(42, 16);
            this.LblBtnSteps.TabIndex = 5;
            this.LblBtnSteps.Text = "Steps";
            // 
            // EdtStepCountX
            // 
            this.EdtStepCountX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtStepCountX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtStepCountX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtStepCountX.Location = new System.Drawing.Point(343, 136);
            this.EdtStepCountX.Name = "EdtStepCountX";
            this.EdtStepCountX.Size = new System.Drawing.Size(100, 22);
            this.EdtStepCountX.TabIndex = 4;
            this.EdtStepCountX.Tag = 0;
            this.EdtStepCountX.Text = "1";
            this.EdtStepCountX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.EdtStepCountX.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidatingPositiveInt);
            // 
            // BtnOpenLoopIncMoreX
            // 
            this.BtnOpenLoopIncMoreX.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopIncMoreX.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Right;
            this.BtnOpenLoopIncMoreX.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopIncMoreX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopIncMoreX.CornerRounding = 5;
            this.BtnOpenLoopIncMoreX.DrawBorder = true;
            this.BtnOpenLoopIncMoreX.Location = new System.Drawing.Point(609, 47);
            this.BtnOpenLoopIncMoreX.Name = "BtnOpenLoopIncMoreX";
            this.BtnOpenLoopIncMoreX.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopIncMoreX.TabIndex = 9;
            this.BtnOpenLoopIncMoreX.Tag = 0;
            this.BtnOpenLoopIncMoreX.Text = "ctrlDoubleArrowButton2";
            this.BtnOpenLoopIncMoreX.Click += new System.EventHandler(this.BtnOpenLoopIncMore_Click);
            // 
            // BtnOpenLoopDecMoreX
            // 
            this.BtnOpenLoopDecMoreX.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopDecMoreX.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Left;
            this.BtnOpenLoopDecMoreX.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopDecMoreX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopDecMoreX.CornerRounding = 5;
            this.BtnOpenLoopDecMoreX.DrawBorder = true;
            this.BtnOpenLoopDecMoreX.Location = new System.Drawing.Point(101, 47);
            this.BtnOpenLoopDecMoreX.Name = "BtnOpenLoopDecMoreX";
            this.BtnOpenLoopDecMoreX.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopDecMoreX.TabIndex = 8;
            this.BtnOpenLoopDecMoreX.Tag = 0;
            this.BtnOpenLoopDecMoreX.Text = "ctrlDoubleArrowButton1";
            this.BtnOpenLoopDecMoreX.Click += new System.EventHandler(this.BtnOpenLoopDecMore_Click);
            // 
            // BtnOpenLoopClearX
            // 
            this.BtnOpenLoopClearX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopClearX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopClearX.ForeColor = System.Drawing.Color.White;
            this.BtnOpenLoopClearX.Location = new System.Drawing.Point(343, 26);
            this.BtnOpenLoopClearX.Name = "BtnOpenLoopClearX";
            this.BtnOpenLoopClearX.Size = new System.Drawing.Size(100, 25);
            this.BtnOpenLoopClearX.TabIndex = 2;
            this.BtnOpenLoopClearX.Tag = 0;
            this.BtnOpenLoopClearX.Text = "Clear";
            this.BtnOpenLoopClearX.Click += new System.EventHandler(this.BtnOpenLoopClear_Click);
            // 
            // BtnOpenLoopDecX
            // 
            this.BtnOpenLoopDecX.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopDecX.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Left;
            this.BtnOpenLoopDecX.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopDecX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopDecX.CornerRounding = 5;
            this.BtnOpenLoopDecX.DrawBorder = true;
            this.BtnOpenLoopDecX.Location = new System.Drawing.Point(182, 47);
            this.BtnOpenLoopDecX.Name = "BtnOpenLoopDecX";
            this.BtnOpenLoopDecX.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopDecX.TabIndex = 1;
            this.BtnOpenLoopDecX.Tag = 0;
            this.BtnOpenLoopDecX.Text = "ctrlArrowButton2";
            this.BtnOpenLoopDecX.Click += new System.EventHandler(this.BtnOpenLoopDec_Click);
            // 
            // BtnOpenLoopIncX
            // 
            this.BtnOpenLoopIncX.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopIncX.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Right;
            this.BtnOpenLoopIncX.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopIncX.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopIncX.CornerRounding = 5;
            this.BtnOpenLoopIncX.DrawBorder = true;
            this.BtnOpenLoopIncX.Location = new System.Drawing.Point(528, 47);
            this.BtnOpenLoopIncX.Name = "BtnOpenLoopIncX";
            this.BtnOpenLoopIncX.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopIncX.TabIndex = 1;
            this.BtnOpenLoopIncX.Tag = 0;
            this.BtnOpenLoopIncX.Text = "ctrlArrowButton2";
            this.BtnOpenLoopIncX.Click += new System.EventHandler(this.BtnOpenLoopInc_Click);
            // 
            // TabMainY
            // 
            this.TabMainY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabMainY.Controls.Add(this.ctrlLabel2);
            this.TabMainY.Controls.Add(this.ctrlLabel1);
            this.TabMainY.Controls.Add(this.BtnMultiActionY);
            this.TabMainY.Controls.Add(this.BtnStopY);
            this.TabMainY.Controls.Add(this.BtnResetY);
            this.TabMainY.Controls.Add(this.LblRealPosY);
            this.TabMainY.Controls.Add(this.PanelClosedLoopY);
            this.TabMainY.Controls.Add(this.PanelOpenLoopY);
            this.TabMainY.Location = new System.Drawing.Point(4, 25);
            this.TabMainY.Name = "TabMainY";
            this.TabMainY.Padding = new System.Windows.Forms.Padding(3);
            this.TabMainY.Size = new System.Drawing.Size(897, 643);
            this.TabMainY.TabIndex = 5;
            this.TabMainY.Text = "Main Y";
            // 
            // ctrlLabel2
            // 
            this.ctrlLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ctrlLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.ctrlLabel2.BorderSize = 3;
            this.ctrlLabel2.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ctrlLabel2.ForeColor = System.Drawing.Color.White;
            this.ctrlLabel2.Location = new System.Drawing.Point(3, 258);
            this.ctrlLabel2.Name = "ctrlLabel2";
            this.ctrlLabel2.Size = new System.Drawing.Size(884, 23);
            this.ctrlLabel2.TabIndex = 14;
            this.ctrlLabel2.Text = " Closed Loop";
            this.ctrlLabel2.TextAlign = System.Drawing.StringAlignment.Near;
            // 
            // ctrlLabel1
            // 
            this.ctrlLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ctrlLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(188)))), ((int)(((byte)(0)))));
            this.ctrlLabel1.BorderSize = 3;
            this.ctrlLabel1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ctrlLabel1.ForeColor = System.Drawing.Color.White;
            this.ctrlLabel1.Location = new System.Drawing.Point(3, 35);
            this.ctrlLabel1.Name = "ctrlLabel1";
            this.ctrlLabel1.Size = new System.Drawing.Size(885, 25);
            this.ctrlLabel1.TabIndex = 13;
            this.ctrlLabel1.Text = " Open Loop";
            this.ctrlLabel1.TextAlign = System.Drawing.StringAlignment.Near;
            // 
            // BtnMultiActionY
            // 
            this.BtnMultiActionY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnMultiActionY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnMultiActionY.ForeColor = System.Drawing.Color.White;
            this.BtnMultiActionY.Location = new System.Drawing.Point(793, 143);
            this.BtnMultiActionY.Name = "BtnMultiActionY";
            this.BtnMultiActionY.Size = new System.Drawing.Size(91, 64);
            this.BtnMultiActionY.TabIndex = 12;
            this.BtnMultiActionY.Tag = 1;
            this.BtnMultiActionY.Text = "Activate Closed Loop";
            this.BtnMultiActionY.Click += new System.EventHandler(this.BtnMultiAction_Click);
            // 
            // BtnStopY
            // 
            this.BtnStopY.BackColor = System.Drawing.Color.Red;
            this.BtnStopY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnStopY.ForeColor = System.Drawing.Color.White;
            this.BtnStopY.Location = new System.Drawing.Point(793, 69);
            this.BtnStopY.Name = "BtnStopY";
            this.BtnStopY.Size = new System.Drawing.Size(91, 64);
            this.BtnStopY.TabIndex = 11;
            this.BtnStopY.Tag = 1;
            this.BtnStopY.Text = "STOP";
            this.BtnStopY.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // BtnResetY
            // 
            this.BtnResetY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnResetY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnResetY.ForeColor = System.Drawing.Color.White;
            this.BtnResetY.Location = new System.Drawing.Point(6, 7);
            this.BtnResetY.Name = "BtnResetY";
            this.BtnResetY.Size = new System.Drawing.Size(75, 23);
            this.BtnResetY.TabIndex = 10;
            this.BtnResetY.Tag = 1;
            this.BtnResetY.Text = "Reset";
            this.BtnResetY.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // LblRealPosY
            // 
            this.LblRealPosY.Location = new System.Drawing.Point(87, 10);
            this.LblRealPosY.Name = "LblRealPosY";
            this.LblRealPosY.Size = new System.Drawing.Size(196, 16);
            this.LblRealPosY.TabIndex = 7;
            this.LblRealPosY.Tag = 1;
            this.LblRealPosY.Text = "Encoder Pos :";
            this.LblRealPosY.Visible = false;
            // 
            // PanelClosedLoopY
            // 
            this.PanelClosedLoopY.BackColor = System.Drawing.Color.White;
            this.PanelClosedLoopY.Controls.Add(this.BtnReferencingY);
            this.PanelClosedLoopY.Controls.Add(this.FullPosBarY);
            this.PanelClosedLoopY.Controls.Add(this.groupBox5);
            this.PanelClosedLoopY.Controls.Add(this.groupBox6);
            this.PanelClosedLoopY.Controls.Add(this.label31);
            this.PanelClosedLoopY.Controls.Add(this.EdtIncrementalMotionY);
            this.PanelClosedLoopY.Controls.Add(this.BtnClosedLoopIncY);
            this.PanelClosedLoopY.Controls.Add(this.BtnClosedLoopDecY);
            this.PanelClosedLoopY.Location = new System.Drawing.Point(3, 285);
            this.PanelClosedLoopY.Name = "PanelClosedLoopY";
            this.PanelClosedLoopY.Size = new System.Drawing.Size(885, 358);
            this.PanelClosedLoopY.TabIndex = 9;
            // 
            // BtnReferencingY
            // 
            this.BtnReferencingY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnReferencingY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnReferencingY.ForeColor = System.Drawing.Color.White;
            this.BtnReferencingY.Location = new System.Drawing.Point(328, 7);
            this.BtnReferencingY.Name = "BtnReferencingY";
            this.BtnReferencingY.Size = new System.Drawing.Size(133, 23);
            this.BtnReferencingY.TabIndex = 7;
            this.BtnReferencingY.Tag = 1;
            this.BtnReferencingY.Text = "Execute Referencing";
            this.BtnReferencingY.Click += new System.EventHandler(this.BtnRFM_Click);
            // 
            // FullPosBarY
            // 
            this.FullPosBarY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.FullPosBarY.Digits = 6;
            this.FullPosBarY.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FullPosBarY.ForeColor = System.Drawing.Color.Black;
            this.FullPosBarY.Location = new System.Drawing.Point(203, 36);
            this.FullPosBarY.Name = "FullPosBarY";
            this.FullPosBarY.Size = new System.Drawing.Size(382, 62);
            this.FullPosBarY.TabIndex = 8;
            this.FullPosBarY.Tag = 1;
            this.FullPosBarY.Text = "ctrlFullPositionBar1";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.BtnDeletePosY);
            this.groupBox5.Controls.Add(this.BtnGoToSavedPosY);
            this.groupBox5.Controls.Add(this.BtnRenameSavedPosY);
            this.groupBox5.Controls.Add(this.CmbSavedPosY);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.ctrlRoundButton5);
            this.groupBox5.Controls.Add(this.BtnSavePosY);
            this.groupBox5.Controls.Add(this.SpinMaxEORY);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.SpinMinEORY);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.groupBox5.Location = new System.Drawing.Point(4, 229);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(877, 128);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Motion Configuration";
            // 
            // BtnDeletePosY
            // 
            this.BtnDeletePosY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnDeletePosY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnDeletePosY.ForeColor = System.Drawing.Color.White;
            this.BtnDeletePosY.Location = new System.Drawing.Point(530, 72);
            this.BtnDeletePosY.Name = "BtnDeletePosY";
            this.BtnDeletePosY.Size = new System.Drawing.Size(75, 23);
            this.BtnDeletePosY.TabIndex = 11;
            this.BtnDeletePosY.Tag = 1;
            this.BtnDeletePosY.Text = "Delete";
            this.BtnDeletePosY.Click += new System.EventHandler(this.BtnDeletePos_Click);
            // 
            // BtnGoToSavedPosY
            // 
            this.BtnGoToSavedPosY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnGoToSavedPosY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnGoToSavedPosY.ForeColor = System.Drawing.Color.White;
            this.BtnGoToSavedPosY.Location = new System.Drawing.Point(692, 72);
            this.BtnGoToSavedPosY.Name = "BtnGoToSavedPosY";
            this.BtnGoToSavedPosY.Size = new System.Drawing.Size(75, 23);
            this.BtnGoToSavedPosY.TabIndex = 10;
            this.BtnGoToSavedPosY.Tag = 1;
            this.BtnGoToSavedPosY.Text = "Go To";
            this.BtnGoToSavedPosY.Click += new System.EventHandler(this.BtnGoToSavedPos_Click);
            // 
            // BtnRenameSavedPosY
            // 
            this.BtnRenameSavedPosY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnRenameSavedPosY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnRenameSavedPosY.ForeColor = System.Drawing.Color.White;
            this.BtnRenameSavedPosY.Location = new System.Drawing.Point(611, 72);
            this.BtnRenameSavedPosY.Name = "BtnRenameSavedPosY";
            this.BtnRenameSavedPosY.Size = new System.Drawing.Size(75, 23);
            this.BtnRenameSavedPosY.TabIndex = 9;
            this.BtnRenameSavedPosY.Tag = 1;
            this.BtnRenameSavedPosY.Text = "Rename";
            this.BtnRenameSavedPosY.Click += new System.EventHandler(this.BtnRenameSavedPos_Click);
            // 
            // CmbSavedPosY
            // 
            this.CmbSavedPosY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.CmbSavedPosY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbSavedPosY.FormattingEnabled = true;
            this.CmbSavedPosY.Location = new System.Drawing.Point(439, 42);
            this.CmbSavedPosY.Name = "CmbSavedPosY";
            this.CmbSavedPosY.Size = new System.Drawing.Size(422, 24);
            this.CmbSavedPosY.TabIndex = 8;
            this.CmbSavedPosY.Tag = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(436, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 16);
            this.label15.TabIndex = 7;
            this.label15.Tag = 0;
            this.label15.Text = "Saved Position";
            // 
            // ctrlRoundButton5
            // 
            this.ctrlRoundButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ctrlRoundButton5.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlRoundButton5.ForeColor = System.Drawing.Color.White;
            this.ctrlRoundButton5.Location = new System.Drawing.Point(174, 61);
            this.ctrlRoundButton5.Name = "ctrlRoundButton5";
            this.ctrlRoundButton5.Size = new System.Drawing.Size(75, 23);
            this.ctrlRoundButton5.TabIndex = 6;
            this.ctrlRoundButton5.Tag = 1;
            this.ctrlRoundButton5.Text = "Set";
            this.ctrlRoundButton5.Click += new System.EventHandler(this.BtnSetEndOfRun_Click);
            // 
            // BtnSavePosY
            // 
            this.BtnSavePosY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSavePosY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSavePosY.ForeColor = System.Drawing.Color.White;
            this.BtnSavePosY.Location = new System.Drawing.Point(437, 72);
            this.BtnSavePosY.Name = "BtnSavePosY";
            this.BtnSavePosY.Size = new System.Drawing.Size(87, 23);
            this.BtnSavePosY.TabIndex = 3;
            this.BtnSavePosY.Tag = 1;
            this.BtnSavePosY.Text = "Save Pos";
            this.BtnSavePosY.Click += new System.EventHandler(this.BtnSavePos_Click);
            // 
            // SpinMaxEORY
            // 
            this.SpinMaxEORY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinMaxEORY.Digits = 8;
            this.SpinMaxEORY.ForeColor = System.Drawing.Color.Black;
            this.SpinMaxEORY.Increment = 0.1D;
            this.SpinMaxEORY.Location = new System.Drawing.Point(19, 87);
            this.SpinMaxEORY.MaxValue = 50D;
            this.SpinMaxEORY.MinValue = 0D;
            this.SpinMaxEORY.Name = "SpinMaxEORY";
            this.SpinMaxEORY.Size = new System.Drawing.Size(94, 23);
            this.SpinMaxEORY.TabIndex = 5;
            this.SpinMaxEORY.Tag = 1;
            this.SpinMaxEORY.Value = 0D;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(126, 16);
            this.label16.TabIndex = 4;
            this.label16.Text = "Maximum end of run";
            // 
            // SpinMinEORY
            // 
            this.SpinMinEORY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinMinEORY.Digits = 8;
            this.SpinMinEORY.ForeColor = System.Drawing.Color.Black;
            this.SpinMinEORY.Increment = 0.1D;
            this.SpinMinEORY.Location = new System.Drawing.Point(19, 42);
            this.SpinMinEORY.MaxValue = 50D;
            this.SpinMinEORY.MinValue = 0D;
            this.SpinMinEORY.Name = "SpinMinEORY";
            this.SpinMinEORY.Size = new System.Drawing.Size(94, 23);
            this.SpinMinEORY.TabIndex = 2;
            this.SpinMinEORY.Tag = 1;
            this.SpinMinEORY.Value = 0D;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(122, 16);
            this.label18.TabIndex = 1;
            this.label18.Text = "Minimum end of run";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.BtnGoPos2Y);
            this.groupBox6.Controls.Add(this.BtnGoPos1Y);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.SpinTargetPos2Y);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.SpinTargetPos1Y);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.SpinDwellTimeY);
            this.groupBox6.Controls.Add(this.BtnRunCycleY);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.EdtCurrentCycleY);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.SpinCycleCountY);
            this.groupBox6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.groupBox6.Location = new System.Drawing.Point(4, 148);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(877, 80);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Motion Cycle";
            // 
            // BtnGoPos2Y
            // 
            this.BtnGoPos2Y.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnGoPos2Y.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnGoPos2Y.ForeColor = System.Drawing.Color.White;
            this.BtnGoPos2Y.Location = new System.Drawing.Point(817, 40);
            this.BtnGoPos2Y.Name = "BtnGoPos2Y";
            this.BtnGoPos2Y.Size = new System.Drawing.Size(44, 23);
            this.BtnGoPos2Y.TabIndex = 24;
            this.BtnGoPos2Y.Tag = 1;
            this.BtnGoPos2Y.Text = "Go";
            this.BtnGoPos2Y.Click += new System.EventHandler(this.BtnGoPos2_Click);
            // 
            // BtnGoPos1Y
            // 
            this.BtnGoPos1Y.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnGoPos1Y.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnGoPos1Y.ForeColor = System.Drawing.Color.White;
            this.BtnGoPos1Y.Location = new System.Drawing.Point(642, 40);
            this.BtnGoPos1Y.Name = "BtnGoPos1Y";
            this.BtnGoPos1Y.Size = new System.Drawing.Size(44, 23);
            this.BtnGoPos1Y.TabIndex = 23;
            this.BtnGoPos1Y.Tag = 1;
            this.BtnGoPos1Y.Text = "Go";
            this.BtnGoPos1Y.Click += new System.EventHandler(this.BtnGoPos1_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(714, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(105, 16);
            this.label21.TabIndex = 22;
            this.label21.Text = "Target Position 2";
            // 
            // SpinTargetPos2Y
            // 
            this.SpinTargetPos2Y.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinTargetPos2Y.Digits = 8;
            this.SpinTargetPos2Y.ForeColor = System.Drawing.Color.Black;
            this.SpinTargetPos2Y.Increment = 1D;
            this.SpinTargetPos2Y.Location = new System.Drawing.Point(717, 40);
            this.SpinTargetPos2Y.MaxValue = 100D;
            this.SpinTargetPos2Y.MinValue = -100D;
            this.SpinTargetPos2Y.Name = "SpinTargetPos2Y";
            this.SpinTargetPos2Y.Size = new System.Drawing.Size(94, 23);
            this.SpinTargetPos2Y.TabIndex = 21;
            this.SpinTargetPos2Y.Tag = 1;
            this.SpinTargetPos2Y.Value = 0D;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(539, 21);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 16);
            this.label22.TabIndex = 20;
            this.label22.Text = "Target Position 1";
            // 
            // SpinTargetPos1Y
            // 
            this.SpinTargetPos1Y.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinTargetPos1Y.Digits = 8;
            this.SpinTargetPos1Y.ForeColor = System.Drawing.Color.Black;
            this.SpinTargetPos1Y.Increment = 1D;
            this.SpinTargetPos1Y.Location = new System.Drawing.Point(542, 40);
            this.SpinTargetPos1Y.MaxValue = 100D;
            this.SpinTargetPos1Y.MinValue = -100D;
            this.SpinTargetPos1Y.Name = "SpinTargetPos1Y";
            this.SpinTargetPos1Y.Size = new System.Drawing.Size(94, 23);
            this.SpinTargetPos1Y.TabIndex = 19;
            this.SpinTargetPos1Y.Tag = 1;
            this.SpinTargetPos1Y.Value = 0D;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(125, 21);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 16);
            this.label23.TabIndex = 18;
            this.label23.Text = "Dwell";
            // 
            // SpinDwellTimeY
            // 
            this.SpinDwellTimeY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinDwellTimeY.Digits = 4;
            this.SpinDwellTimeY.ForeColor = System.Drawing.Color.Black;
            this.SpinDwellTimeY.Increment = 1D;
            this.SpinDwellTimeY.Location = new System.Drawing.Point(128, 40);
            this.SpinDwellTimeY.MaxValue = 1000D;
            this.SpinDwellTimeY.MinValue = 0D;
            this.SpinDwellTimeY.Name = "SpinDwellTimeY";
            this.SpinDwellTimeY.Size = new System.Drawing.Size(94, 23);
            this.SpinDwellTimeY.TabIndex = 17;
            this.SpinDwellTimeY.Tag = 1;
            this.SpinDwellTimeY.Value = 0D;
            // 
            // BtnRunCycleY
            // 
            this.BtnRunCycleY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnRunCycleY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnRunCycleY.ForeColor = System.Drawing.Color.White;
            this.BtnRunCycleY.Location = new System.Drawing.Point(243, 40);
            this.BtnRunCycleY.Name = "BtnRunCycleY";
            this.BtnRunCycleY.Size = new System.Drawing.Size(75, 23);
            this.BtnRunCycleY.TabIndex = 16;
            this.BtnRunCycleY.Tag = 1;
            this.BtnRunCycleY.Text = "Run Cycle";
            this.BtnRunCycleY.Click += new System.EventHandler(this.BtnRunCycle_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(344, 21);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(85, 16);
            this.label29.TabIndex = 15;
            this.label29.Text = "Current cycle";
            // 
            // EdtCurrentCycleY
            // 
            this.EdtCurrentCycleY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.EdtCurrentCycleY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EdtCurrentCycleY.Enabled = false;
            this.EdtCurrentCycleY.ForeColor = System.Drawing.Color.Black;
            this.EdtCurrentCycleY.Location = new System.Drawing.Point(341, 44);
            this.EdtCurrentCycleY.Name = "EdtCurrentCycleY";
            this.EdtCurrentCycleY.Size = new System.Drawing.Size(100, 15);
            this.EdtCurrentCycleY.TabIndex = 14;
            this.EdtCurrentCycleY.Tag = 1;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(16, 21);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(79, 16);
            this.label30.TabIndex = 13;
            this.label30.Text = "Cycle Count";
            // 
            // SpinCycleCountY
            // 
            this.SpinCycleCountY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.SpinCycleCountY.Digits = 0;
            this.SpinCycleCountY.ForeColor = System.Drawing.Color.Black;
            this.SpinCycleCountY.Increment = 1D;
            this.SpinCycleCountY.Location = new System.Drawing.Point(19, 40);
            this.SpinCycleCountY.MaxValue = 100D;
            this.SpinCycleCountY.MinValue = 0D;
            this.SpinCycleCountY.Name = "SpinCycleCountY";
            this.SpinCycleCountY.Size = new System.Drawing.Size(94, 23);
            this.SpinCycleCountY.TabIndex = 12;
            this.SpinCycleCountY.Tag = 1;
            this.SpinCycleCountY.Value = 0D;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label31.Location = new System.Drawing.Point(335, 102);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(118, 16);
            this.label31.TabIndex = 7;
            this.label31.Text = "Incremental Motion";
            // 
            // EdtIncrementalMotionY
            // 
            this.EdtIncrementalMotionY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtIncrementalMotionY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtIncrementalMotionY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtIncrementalMotionY.Location = new System.Drawing.Point(345, 121);
            this.EdtIncrementalMotionY.Name = "EdtIncrementalMotionY";
            this.EdtIncrementalMotionY.Size = new System.Drawing.Size(100, 22);
            this.EdtIncrementalMotionY.TabIndex = 6;
            this.EdtIncrementalMotionY.Tag = 1;
            this.EdtIncrementalMotionY.Text = "1";
            this.EdtIncrementalMotionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // BtnClosedLoopIncY
            // 
            this.BtnClosedLoopIncY.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnClosedLoopIncY.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Right;
            this.BtnClosedLoopIncY.BackColor = System.Drawing.Color.White;
            this.BtnClosedLoopIncY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnClosedLoopIncY.CornerRounding = 5;
            this.BtnClosedLoopIncY.DrawBorder = true;
            this.BtnClosedLoopIncY.Location = new System.Drawing.Point(591, 27);
            this.BtnClosedLoopIncY.Name = "BtnClosedLoopIncY";
            this.BtnClosedLoopIncY.Size = new System.Drawing.Size(75, 79);
            this.BtnClosedLoopIncY.TabIndex = 2;
            this.BtnClosedLoopIncY.Tag = 1;
            this.BtnClosedLoopIncY.Text = "ctrlArrowButton4";
            this.BtnClosedLoopIncY.Click += new System.EventHandler(this.BtnClosedLoopInc_Click);
            // 
            // BtnClosedLoopDecY
            // 
            this.BtnClosedLoopDecY.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnClosedLoopDecY.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Left;
            this.BtnClosedLoopDecY.BackColor = System.Drawing.Color.White;
            this.BtnClosedLoopDecY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnClosedLoopDecY.CornerRounding = 5;
            this.BtnClosedLoopDecY.DrawBorder = true;
            this.BtnClosedLoopDecY.Location = new System.Drawing.Point(122, 27);
            this.BtnClosedLoopDecY.Name = "BtnClosedLoopDecY";
            this.BtnClosedLoopDecY.Size = new System.Drawing.Size(75, 79);
            this.BtnClosedLoopDecY.TabIndex = 2;
            this.BtnClosedLoopDecY.Tag = 1;
            this.BtnClosedLoopDecY.Text = "ctrlArrowButton2";
            this.BtnClosedLoopDecY.Click += new System.EventHandler(this.BtnClosedLoopDec_Click);
            // 
            // PanelOpenLoopY
            // 
            this.PanelOpenLoopY.BackColor = System.Drawing.Color.White;
            this.PanelOpenLoopY.Controls.Add(this.SldxfY);
            this.PanelOpenLoopY.Controls.Add(this.SldxuPY);
            this.PanelOpenLoopY.Controls.Add(this.SldxuMY);
            this.PanelOpenLoopY.Controls.Add(this.BtnEnterScanY);
            this.PanelOpenLoopY.Controls.Add(this.BarScanY);
            this.PanelOpenLoopY.Controls.Add(this.LblOpenLoopPosY);
            this.PanelOpenLoopY.Controls.Add(this.label33);
            this.PanelOpenLoopY.Controls.Add(this.EdtStepCountY);
            this.PanelOpenLoopY.Controls.Add(this.BtnOpenLoopIncMoreY);
            this.PanelOpenLoopY.Controls.Add(this.BtnOpenLoopDecMoreY);
            this.PanelOpenLoopY.Controls.Add(this.BtnOpenLoopClearY);
            this.PanelOpenLoopY.Controls.Add(this.BtnOpenLoopDecY);
            this.PanelOpenLoopY.Controls.Add(this.BtnOpenLoopIncY);
            this.PanelOpenLoopY.Location = new System.Drawing.Point(3, 64);
            this.PanelOpenLoopY.Name = "PanelOpenLoopY";
            this.PanelOpenLoopY.Size = new System.Drawing.Size(780, 190);
            this.PanelOpenLoopY.TabIndex = 8;
            // 
            // SldxfY
            // 
            this.SldxfY.BackColor = System.Drawing.SystemColors.Control;
            this.SldxfY.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.SldxfY.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.SldxfY.Location = new System.Drawing.Point(188, 6);
            this.SldxfY.MaxValue = 10000F;
            this.SldxfY.MinValue = 0F;
            this.SldxfY.Name = "SldxfY";
            this.SldxfY.ShowValue = true;
            this.SldxfY.Size = new System.Drawing.Size(403, 16);
            this.SldxfY.TabIndex = 15;
            this.SldxfY.Tag = 1;
            this.SldxfY.Text = "XF";
            this.SldxfY.Value = 10000F;
            this.SldxfY.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Skewed;
            this.SldxfY.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.SldXF_OnValueChanged);
            // 
            // SldxuPY
            // 
            this.SldxuPY.BackColor = System.Drawing.SystemColors.Control;
            this.SldxuPY.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.SldxuPY.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.SldxuPY.Enabled = false;
            this.SldxuPY.Location = new System.Drawing.Point(490, 28);
            this.SldxuPY.MaxValue = 100F;
            this.SldxuPY.MinValue = 0F;
            this.SldxuPY.Name = "SldxuPY";
            this.SldxuPY.ShowValue = true;
            this.SldxuPY.Size = new System.Drawing.Size(100, 16);
            this.SldxuPY.TabIndex = 14;
            this.SldxuPY.Tag = 1;
            this.SldxuPY.Text = "XU +";
            this.SldxuPY.Value = 50F;
            this.SldxuPY.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Normal;
            this.SldxuPY.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.SldXU_OnValueChanged);
            // 
            // SldxuMY
            // 
            this.SldxuMY.BackColor = System.Drawing.SystemColors.Control;
            this.SldxuMY.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.SldxuMY.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.SldxuMY.Enabled = false;
            this.SldxuMY.Location = new System.Drawing.Point(188, 28);
            this.SldxuMY.MaxValue = -100F;
            this.SldxuMY.MinValue = -1F;
            this.SldxuMY.Name = "SldxuMY";
            this.SldxuMY.ShowValue = true;
            this.SldxuMY.Size = new System.Drawing.Size(100, 16);
            this.SldxuMY.TabIndex = 13;
            this.SldxuMY.Tag = 1;
            this.SldxuMY.Text = "XU -";
            this.SldxuMY.Value = -100F;
            this.SldxuMY.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Normal;
            this.SldxuMY.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.SldXU_OnValueChanged);
            // 
            // BtnEnterScanY
            // 
            this.BtnEnterScanY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnEnterScanY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnEnterScanY.ForeColor = System.Drawing.Color.White;
            this.BtnEnterScanY.Location = new System.Drawing.Point(4, 164);
            this.BtnEnterScanY.Name = "BtnEnterScanY";
            this.BtnEnterScanY.Size = new System.Drawing.Size(75, 23);
            this.BtnEnterScanY.TabIndex = 12;
            this.BtnEnterScanY.Tag = 1;
            this.BtnEnterScanY.Text = "Enter Scan";
            this.BtnEnterScanY.Click += new System.EventHandler(this.BtnEnterScanClick);
            // 
            // BarScanY
            // 
            this.BarScanY.BackColor = System.Drawing.SystemColors.Control;
            this.BarScanY.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BarScanY.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.BarScanY.Enabled = false;
            this.BarScanY.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BarScanY.Location = new System.Drawing.Point(85, 164);
            this.BarScanY.MaxValue = 96F;
            this.BarScanY.MinValue = 0F;
            this.BarScanY.Name = "BarScanY";
            this.BarScanY.ShowValue = false;
            this.BarScanY.Size = new System.Drawing.Size(614, 23);
            this.BarScanY.TabIndex = 11;
            this.BarScanY.Tag = 1;
            this.BarScanY.Text = "Scan";
            this.BarScanY.Value = 48F;
            this.BarScanY.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Normal;
            this.BarScanY.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.OnBarScanValueChanged);
            // 
            // LblOpenLoopPosY
            // 
            this.LblOpenLoopPosY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.LblOpenLoopPosY.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblOpenLoopPosY.ForeColor = System.Drawing.Color.Black;
            this.LblOpenLoopPosY.Location = new System.Drawing.Point(264, 56);
            this.LblOpenLoopPosY.Name = "LblOpenLoopPosY";
            this.LblOpenLoopPosY.Size = new System.Drawing.Size(259, 61);
            this.LblOpenLoopPosY.TabIndex = 0;
            this.LblOpenLoopPosY.Tag = 1;
            this.LblOpenLoopPosY.Text = "0,000000";
            this.LblOpenLoopPosY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label33.Location = new System.Drawing.Point(372, 119);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(42, 16);
            this.label33.TabIndex = 5;
            this.label33.Text = "Steps";
            // 
            // EdtStepCountY
            // 
            this.EdtStepCountY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtStepCountY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtStepCountY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtStepCountY.Location = new System.Drawing.Point(343, 136);
            this.EdtStepCountY.Name = "EdtStepCountY";
            this.EdtStepCountY.Size = new System.Drawing.Size(100, 22);
            this.EdtStepCountY.TabIndex = 4;
            this.EdtStepCountY.Tag = 1;
            this.EdtStepCountY.Text = "1";
            this.EdtStepCountY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.EdtStepCountY.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxValidatingPositiveInt);
            // 
            // BtnOpenLoopIncMoreY
            // 
            this.BtnOpenLoopIncMoreY.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopIncMoreY.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Right;
            this.BtnOpenLoopIncMoreY.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopIncMoreY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopIncMoreY.CornerRounding = 5;
            this.BtnOpenLoopIncMoreY.DrawBorder = true;
            this.BtnOpenLoopIncMoreY.Location = new System.Drawing.Point(609, 47);
            this.BtnOpenLoopIncMoreY.Name = "BtnOpenLoopIncMoreY";
            this.BtnOpenLoopIncMoreY.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopIncMoreY.TabIndex = 9;
            this.BtnOpenLoopIncMoreY.Tag = 1;
            this.BtnOpenLoopIncMoreY.Text = "ctrlDoubleArrowButton2";
            this.BtnOpenLoopIncMoreY.Click += new System.EventHandler(this.BtnOpenLoopIncMore_Click);
            // 
            // BtnOpenLoopDecMoreY
            // 
            this.BtnOpenLoopDecMoreY.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopDecMoreY.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Left;
            this.BtnOpenLoopDecMoreY.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopDecMoreY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopDecMoreY.CornerRounding = 5;
            this.BtnOpenLoopDecMoreY.DrawBorder = true;
            this.BtnOpenLoopDecMoreY.Location = new System.Drawing.Point(101, 47);
            this.BtnOpenLoopDecMoreY.Name = "BtnOpenLoopDecMoreY";
            this.BtnOpenLoopDecMoreY.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopDecMoreY.TabIndex = 8;
            this.BtnOpenLoopDecMoreY.Tag = 1;
            this.BtnOpenLoopDecMoreY.Text = "ctrlDoubleArrowButton1";
            this.BtnOpenLoopDecMoreY.Click += new System.EventHandler(this.BtnOpenLoopDecMore_Click);
            // 
            // BtnOpenLoopClearY
            // 
            this.BtnOpenLoopClearY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopClearY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopClearY.ForeColor = System.Drawing.Color.White;
            this.BtnOpenLoopClearY.Location = new System.Drawing.Point(343, 26);
            this.BtnOpenLoopClearY.Name = "BtnOpenLoopClearY";
            this.BtnOpenLoopClearY.Size = new System.Drawing.Size(100, 25);
            this.BtnOpenLoopClearY.TabIndex = 2;
            this.BtnOpenLoopClearY.Tag = 1;
            this.BtnOpenLoopClearY.Text = "Clear";
            this.BtnOpenLoopClearY.Click += new System.EventHandler(this.BtnOpenLoopClear_Click);
            // 
            // BtnOpenLoopDecY
            // 
            this.BtnOpenLoopDecY.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopDecY.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Left;
            this.BtnOpenLoopDecY.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopDecY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopDecY.CornerRounding = 5;
            this.BtnOpenLoopDecY.DrawBorder = true;
            this.BtnOpenLoopDecY.Location = new System.Drawing.Point(182, 47);
            this.BtnOpenLoopDecY.Name = "BtnOpenLoopDecY";
            this.BtnOpenLoopDecY.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopDecY.TabIndex = 1;
            this.BtnOpenLoopDecY.Tag = 1;
            this.BtnOpenLoopDecY.Text = "ctrlArrowButton2";
            this.BtnOpenLoopDecY.Click += new System.EventHandler(this.BtnOpenLoopDec_Click);
            // 
            // BtnOpenLoopIncY
            // 
            this.BtnOpenLoopIncY.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnOpenLoopIncY.ArrowDirection = Pelrevan.SuperAGILIS.CommandInterface.EArrowDirection.Right;
            this.BtnOpenLoopIncY.BackColor = System.Drawing.Color.White;
            this.BtnOpenLoopIncY.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnOpenLoopIncY.CornerRounding = 5;
            this.BtnOpenLoopIncY.DrawBorder = true;
            this.BtnOpenLoopIncY.Location = new System.Drawing.Point(528, 47);
            this.BtnOpenLoopIncY.Name = "BtnOpenLoopIncY";
            this.BtnOpenLoopIncY.Size = new System.Drawing.Size(75, 79);
            this.BtnOpenLoopIncY.TabIndex = 1;
            this.BtnOpenLoopIncY.Tag = 1;
            this.BtnOpenLoopIncY.Text = "ctrlArrowButton2";
            this.BtnOpenLoopIncY.Click += new System.EventHandler(this.BtnOpenLoopInc_Click);
            // 
            // TabJogging
            // 
            this.TabJogging.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabJogging.Controls.Add(this.LblJogPosY);
            this.TabJogging.Controls.Add(this.LblJogPosX);
            this.TabJogging.Controls.Add(this.pictureBox2);
            this.TabJogging.Controls.Add(this.pictureBox1);
            this.TabJogging.Controls.Add(this.label36);
            this.TabJogging.Controls.Add(this.label34);
            this.TabJogging.Controls.Add(this.ChkJogEnableY);
            this.TabJogging.Controls.Add(this.ChkJogEnableX);
            this.TabJogging.Controls.Add(this.JogGrid);
            this.TabJogging.Controls.Add(this.label7);
            this.TabJogging.Controls.Add(this.JogSpeedSelector);
            this.TabJogging.Controls.Add(this.label32);
            this.TabJogging.Controls.Add(this.JogStepSize);
            this.TabJogging.Location = new System.Drawing.Point(4, 25);
            this.TabJogging.Name = "TabJogging";
            this.TabJogging.Padding = new System.Windows.Forms.Padding(3);
            this.TabJogging.Size = new System.Drawing.Size(897, 643);
            this.TabJogging.TabIndex = 6;
            this.TabJogging.Text = "Jogging";
            this.TabJogging.Enter += new System.EventHandler(this.TabJogging_Enter);
            // 
            // LblJogPosY
            // 
            this.LblJogPosY.AutoSize = true;
            this.LblJogPosY.Location = new System.Drawing.Point(427, 121);
            this.LblJogPosY.Name = "LblJogPosY";
            this.LblJogPosY.Size = new System.Drawing.Size(61, 16);
            this.LblJogPosY.TabIndex = 36;
            this.LblJogPosY.Text = "Y : 0,000";
            // 
            // LblJogPosX
            // 
            this.LblJogPosX.AutoSize = true;
            this.LblJogPosX.Location = new System.Drawing.Point(428, 100);
            this.LblJogPosX.Name = "LblJogPosX";
            this.LblJogPosX.Size = new System.Drawing.Size(59, 16);
            this.LblJogPosX.TabIndex = 35;
            this.LblJogPosX.Text = "X : 0,000";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(752, 249);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(72, 103);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(708, 140);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 103);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(198, 84);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(70, 16);
            this.label36.TabIndex = 31;
            this.label36.Text = "Enable Y";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(198, 26);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(69, 16);
            this.label34.TabIndex = 29;
            this.label34.Text = "Enable X";
            // 
            // ChkJogEnableY
            // 
            this.ChkJogEnableY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ChkJogEnableY.BarColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.ChkJogEnableY.BarColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ChkJogEnableY.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.ChkJogEnableY.Enabled = false;
            this.ChkJogEnableY.Location = new System.Drawing.Point(117, 82);
            this.ChkJogEnableY.Name = "ChkJogEnableY";
            this.ChkJogEnableY.Size = new System.Drawing.Size(75, 20);
            this.ChkJogEnableY.State = false;
            this.ChkJogEnableY.TabIndex = 27;
            this.ChkJogEnableY.Text = "ctrlToggleButton3";
            this.ChkJogEnableY.OnStateChanged += new System.EventHandler(this.ChkJogEnableY_OnStateChanged);
            // 
            // ChkJogEnableX
            // 
            this.ChkJogEnableX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ChkJogEnableX.BarColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.ChkJogEnableX.BarColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ChkJogEnableX.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.ChkJogEnableX.Enabled = false;
            this.ChkJogEnableX.Location = new System.Drawing.Point(117, 24);
            this.ChkJogEnableX.Name = "ChkJogEnableX";
            this.ChkJogEnableX.Size = new System.Drawing.Size(75, 20);
            this.ChkJogEnableX.State = false;
            this.ChkJogEnableX.TabIndex = 25;
            this.ChkJogEnableX.Text = "ctrlToggleButton1";
            this.ChkJogEnableX.OnStateChanged += new System.EventHandler(this.ChkJogEnableX_OnStateChanged);
            // 
            // JogGrid
            // 
            this.JogGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.JogGrid.CircleColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(196)))), ((int)(((byte)(28)))));
            this.JogGrid.Location = new System.Drawing.Point(285, 140);
            this.JogGrid.Name = "JogGrid";
            this.JogGrid.Size = new System.Drawing.Size(350, 350);
            this.JogGrid.Speed = 4;
            this.JogGrid.StepSize = 0;
            this.JogGrid.TabIndex = 1;
            this.JogGrid.Text = "ctrlJogGrid1";
            this.JogGrid.OnMoveRequest += new SuperAgilisGUI.CtrlJogGrid.DelMoveRequest(this.JogGrid_OnMoveRequest);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(440, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "Speed";
            // 
            // JogSpeedSelector
            // 
            this.JogSpeedSelector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.JogSpeedSelector.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.JogSpeedSelector.Location = new System.Drawing.Point(370, 24);
            this.JogSpeedSelector.Name = "JogSpeedSelector";
            this.JogSpeedSelector.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(52)))), ((int)(((byte)(55)))));
            this.JogSpeedSelector.Size = new System.Drawing.Size(189, 20);
            this.JogSpeedSelector.Speed = 4;
            this.JogSpeedSelector.TabIndex = 22;
            this.JogSpeedSelector.Text = "ctrlSpeedSelector1";
            this.JogSpeedSelector.OnValueChanged += new SuperAgilisGUI.Components.CtrlSpeedSelector.DelValueChange(this.JogSpeedSelector_OnValueChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(406, 54);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(113, 16);
            this.label32.TabIndex = 21;
            this.label32.Text = "Speed 1 step size";
            // 
            // JogStepSize
            // 
            this.JogStepSize.BackColor = System.Drawing.SystemColors.Control;
            this.JogStepSize.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.JogStepSize.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.JogStepSize.Location = new System.Drawing.Point(370, 73);
            this.JogStepSize.MaxValue = 100F;
            this.JogStepSize.MinValue = 0F;
            this.JogStepSize.Name = "JogStepSize";
            this.JogStepSize.ShowValue = false;
            this.JogStepSize.Size = new System.Drawing.Size(189, 20);
            this.JogStepSize.TabIndex = 20;
            this.JogStepSize.Value = 50F;
            this.JogStepSize.ValueStyle = SuperAgilisGUI.CtrlSlider.EValueStyle.Normal;
            this.JogStepSize.OnValueChanged += new SuperAgilisGUI.CtrlSlider.DelValueChange(this.JogStepSize_OnValueChanged);
            // 
            // TabTracking
            // 
            this.TabTracking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabTracking.Controls.Add(this.LblTrackingStageNotRefY);
            this.TabTracking.Controls.Add(this.LblTrackingStageNotRefX);
            this.TabTracking.Controls.Add(this.BtnTrackingStop);
            this.TabTracking.Controls.Add(this.LblTrackingScale);
            this.TabTracking.Controls.Add(this.PictScale);
            this.TabTracking.Controls.Add(this.panel1);
            this.TabTracking.Controls.Add(this.BtnTrackingExecRef);
            this.TabTracking.Controls.Add(this.label1);
            this.TabTracking.Controls.Add(this.label2);
            this.TabTracking.Controls.Add(this.ChkTrackingEnableY);
            this.TabTracking.Controls.Add(this.ChkTrackingEnableX);
            this.TabTracking.Controls.Add(this.LblTrackPosY);
            this.TabTracking.Controls.Add(this.LblTrackPosX);
            this.TabTracking.Controls.Add(this.GridTracking);
            this.TabTracking.Location = new System.Drawing.Point(4, 25);
            this.TabTracking.Name = "TabTracking";
            this.TabTracking.Padding = new System.Windows.Forms.Padding(3);
            this.TabTracking.Size = new System.Drawing.Size(897, 643);
            this.TabTracking.TabIndex = 2;
            this.TabTracking.Text = "Tracking";
            this.TabTracking.Enter += new System.EventHandler(this.TabTracking_Enter);
            // 
            // LblTrackingStageNotRefY
            // 
            this.LblTrackingStageNotRefY.AutoSize = true;
            this.LblTrackingStageNotRefY.ForeColor = System.Drawing.Color.Red;
            this.LblTrackingStageNotRefY.Location = new System.Drawing.Point(356, 51);
            this.LblTrackingStageNotRefY.Name = "LblTrackingStageNotRefY";
            this.LblTrackingStageNotRefY.Size = new System.Drawing.Size(207, 16);
            this.LblTrackingStageNotRefY.TabIndex = 47;
            this.LblTrackingStageNotRefY.Text = "Warning Stage Y is not referenced";
            this.LblTrackingStageNotRefY.Visible = false;
            // 
            // LblTrackingStageNotRefX
            // 
            this.LblTrackingStageNotRefX.AutoSize = true;
            this.LblTrackingStageNotRefX.ForeColor = System.Drawing.Color.Red;
            this.LblTrackingStageNotRefX.Location = new System.Drawing.Point(356, 34);
            this.LblTrackingStageNotRefX.Name = "LblTrackingStageNotRefX";
            this.LblTrackingStageNotRefX.Size = new System.Drawing.Size(205, 16);
            this.LblTrackingStageNotRefX.TabIndex = 46;
            this.LblTrackingStageNotRefX.Text = "Warning Stage X is not referenced";
            this.LblTrackingStageNotRefX.Visible = false;
            // 
            // BtnTrackingStop
            // 
            this.BtnTrackingStop.BackColor = System.Drawing.Color.Red;
            this.BtnTrackingStop.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnTrackingStop.ForeColor = System.Drawing.Color.White;
            this.BtnTrackingStop.Location = new System.Drawing.Point(415, 70);
            this.BtnTrackingStop.Name = "BtnTrackingStop";
            this.BtnTrackingStop.Size = new System.Drawing.Size(91, 64);
            this.BtnTrackingStop.TabIndex = 45;
            this.BtnTrackingStop.Tag = 0;
            this.BtnTrackingStop.Text = "STOP";
            this.BtnTrackingStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // LblTrackingScale
            // 
            this.LblTrackingScale.AutoSize = true;
            this.LblTrackingScale.Location = new System.Drawing.Point(718, 413);
            this.LblTrackingScale.Name = "LblTrackingScale";
            this.LblTrackingScale.Size = new System.Drawing.Size(53, 16);
            this.LblTrackingScale.TabIndex = 44;
            this.LblTrackingScale.Text = "Scale =";
            // 
            // PictScale
            // 
            this.PictScale.Image = ((System.Drawing.Image)(resources.GetObject("PictScale.Image")));
            this.PictScale.Location = new System.Drawing.Point(664, 397);
            this.PictScale.Name = "PictScale";
            this.PictScale.Size = new System.Drawing.Size(48, 48);
            this.PictScale.TabIndex = 43;
            this.PictScale.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.BtnTrackingPosDelete);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.BtnTrackingGoto);
            this.panel1.Controls.Add(this.BtnTrackingSavePos);
            this.panel1.Controls.Add(this.BtnTrackingRename);
            this.panel1.Controls.Add(this.CmbTrackingPos);
            this.panel1.Location = new System.Drawing.Point(246, 528);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 91);
            this.panel1.TabIndex = 42;
            // 
            // BtnTrackingPosDelete
            // 
            this.BtnTrackingPosDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnTrackingPosDelete.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnTrackingPosDelete.ForeColor = System.Drawing.Color.White;
            this.BtnTrackingPosDelete.Location = new System.Drawing.Point(97, 59);
            this.BtnTrackingPosDelete.Name = "BtnTrackingPosDelete";
            this.BtnTrackingPosDelete.Size = new System.Drawing.Size(75, 23);
            this.BtnTrackingPosDelete.TabIndex = 42;
            this.BtnTrackingPosDelete.Tag = 2;
            this.BtnTrackingPosDelete.Text = "Delete";
            this.BtnTrackingPosDelete.Click += new System.EventHandler(this.BtnDeletePos_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.label5.Location = new System.Drawing.Point(3, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 16);
            this.label5.TabIndex = 38;
            this.label5.Tag = 0;
            this.label5.Text = "Saved Position";
            // 
            // BtnTrackingGoto
            // 
            this.BtnTrackingGoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnTrackingGoto.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnTrackingGoto.ForeColor = System.Drawing.Color.White;
            this.BtnTrackingGoto.Location = new System.Drawing.Point(259, 59);
            this.BtnTrackingGoto.Name = "BtnTrackingGoto";
            this.BtnTrackingGoto.Size = new System.Drawing.Size(75, 23);
            this.BtnTrackingGoto.TabIndex = 41;
            this.BtnTrackingGoto.Tag = 2;
            this.BtnTrackingGoto.Text = "Go To";
            this.BtnTrackingGoto.Click += new System.EventHandler(this.BtnGoToSavedPos_Click);
            // 
            // BtnTrackingSavePos
            // 
            this.BtnTrackingSavePos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnTrackingSavePos.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnTrackingSavePos.ForeColor = System.Drawing.Color.White;
            this.BtnTrackingSavePos.Location = new System.Drawing.Point(4, 59);
            this.BtnTrackingSavePos.Name = "BtnTrackingSavePos";
            this.BtnTrackingSavePos.Size = new System.Drawing.Size(87, 23);
            this.BtnTrackingSavePos.TabIndex = 37;
            this.BtnTrackingSavePos.Tag = 2;
            this.BtnTrackingSavePos.Text = "Save Pos";
            this.BtnTrackingSavePos.Click += new System.EventHandler(this.BtnTrackingSavePos_Click);
            // 
            // BtnTrackingRename
            // 
            this.BtnTrackingRename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnTrackingRename.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnTrackingRename.ForeColor = System.Drawing.Color.White;
            this.BtnTrackingRename.Location = new System.Drawing.Point(178, 59);
            this.BtnTrackingRename.Name = "BtnTrackingRename";
            this.BtnTrackingRename.Size = new System.Drawing.Size(75, 23);
            this.BtnTrackingRename.TabIndex = 40;
            this.BtnTrackingRename.Tag = 2;
            this.BtnTrackingRename.Text = "Rename";
            this.BtnTrackingRename.Click += new System.EventHandler(this.BtnRenameSavedPos_Click);
            // 
            // CmbTrackingPos
            // 
            this.CmbTrackingPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.CmbTrackingPos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbTrackingPos.ForeColor = System.Drawing.Color.Black;
            this.CmbTrackingPos.FormattingEnabled = true;
            this.CmbTrackingPos.Location = new System.Drawing.Point(6, 29);
            this.CmbTrackingPos.Name = "CmbTrackingPos";
            this.CmbTrackingPos.Size = new System.Drawing.Size(422, 24);
            this.CmbTrackingPos.TabIndex = 39;
            this.CmbTrackingPos.Tag = 2;
            // 
            // BtnTrackingExecRef
            // 
            this.BtnTrackingExecRef.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnTrackingExecRef.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnTrackingExecRef.ForeColor = System.Drawing.Color.White;
            this.BtnTrackingExecRef.Location = new System.Drawing.Point(394, 8);
            this.BtnTrackingExecRef.Name = "BtnTrackingExecRef";
            this.BtnTrackingExecRef.Size = new System.Drawing.Size(133, 23);
            this.BtnTrackingExecRef.TabIndex = 36;
            this.BtnTrackingExecRef.Tag = 0;
            this.BtnTrackingExecRef.Text = "Execute Referencing";
            this.BtnTrackingExecRef.Click += new System.EventHandler(this.BtnTrackingExecRef_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(198, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 35;
            this.label1.Text = "Enable Y";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(198, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 34;
            this.label2.Text = "Enable X";
            // 
            // ChkTrackingEnableY
            // 
            this.ChkTrackingEnableY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ChkTrackingEnableY.BarColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.ChkTrackingEnableY.BarColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ChkTrackingEnableY.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.ChkTrackingEnableY.Enabled = false;
            this.ChkTrackingEnableY.Location = new System.Drawing.Point(117, 82);
            this.ChkTrackingEnableY.Name = "ChkTrackingEnableY";
            this.ChkTrackingEnableY.Size = new System.Drawing.Size(75, 20);
            this.ChkTrackingEnableY.State = true;
            this.ChkTrackingEnableY.TabIndex = 33;
            this.ChkTrackingEnableY.Tag = 1;
            this.ChkTrackingEnableY.OnStateChanged += new System.EventHandler(this.ChkTrackingEnable_OnStateChanged);
            // 
            // ChkTrackingEnableX
            // 
            this.ChkTrackingEnableX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ChkTrackingEnableX.BarColorOff = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.ChkTrackingEnableX.BarColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.ChkTrackingEnableX.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.ChkTrackingEnableX.Enabled = false;
            this.ChkTrackingEnableX.Location = new System.Drawing.Point(117, 24);
            this.ChkTrackingEnableX.Name = "ChkTrackingEnableX";
            this.ChkTrackingEnableX.Size = new System.Drawing.Size(75, 20);
            this.ChkTrackingEnableX.State = true;
            this.ChkTrackingEnableX.TabIndex = 32;
            this.ChkTrackingEnableX.Tag = 0;
            this.ChkTrackingEnableX.OnStateChanged += new System.EventHandler(this.ChkTrackingEnable_OnStateChanged);
            // 
            // LblTrackPosY
            // 
            this.LblTrackPosY.Location = new System.Drawing.Point(173, 308);
            this.LblTrackPosY.Name = "LblTrackPosY";
            this.LblTrackPosY.Size = new System.Drawing.Size(106, 16);
            this.LblTrackPosY.TabIndex = 6;
            this.LblTrackPosY.Text = "Y : 0,000";
            this.LblTrackPosY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblTrackPosX
            // 
            this.LblTrackPosX.Location = new System.Drawing.Point(407, 499);
            this.LblTrackPosX.Name = "LblTrackPosX";
            this.LblTrackPosX.Size = new System.Drawing.Size(106, 16);
            this.LblTrackPosX.TabIndex = 5;
            this.LblTrackPosX.Text = "X : 0,000";
            this.LblTrackPosX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GridTracking
            // 
            this.GridTracking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.GridTracking.Digits = 6;
            this.GridTracking.Location = new System.Drawing.Point(285, 140);
            this.GridTracking.Name = "GridTracking";
            this.GridTracking.ShowEORX = false;
            this.GridTracking.ShowEORY = false;
            this.GridTracking.Size = new System.Drawing.Size(350, 350);
            this.GridTracking.TabIndex = 1;
            this.GridTracking.Tag = 2;
            this.GridTracking.OnScaleChange += new SuperAgilisGUI.CtrlGridControl.DelScaleChange(this.GridTracking_OnScaleChange);
            this.GridTracking.OnRequestGoto += new System.EventHandler(this.GridTracking_OnRequestGoto);
            // 
            // TabDiagnostics
            // 
            this.TabDiagnostics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabDiagnostics.Controls.Add(this.BtnSaveHistoryAsCmd);
            this.TabDiagnostics.Controls.Add(this.BtnClearHistory);
            this.TabDiagnostics.Controls.Add(this.BtnSaveCmdHistory);
            this.TabDiagnostics.Controls.Add(this.GrpCmdAxe);
            this.TabDiagnostics.Controls.Add(this.BtnSendCommandFile);
            this.TabDiagnostics.Controls.Add(this.EdtCommand);
            this.TabDiagnostics.Controls.Add(this.BtnSendCmd);
            this.TabDiagnostics.Controls.Add(this.LstCmdHistory);
            this.TabDiagnostics.Controls.Add(this.label4);
            this.TabDiagnostics.Controls.Add(this.label3);
            this.TabDiagnostics.Location = new System.Drawing.Point(4, 25);
            this.TabDiagnostics.Name = "TabDiagnostics";
            this.TabDiagnostics.Padding = new System.Windows.Forms.Padding(3);
            this.TabDiagnostics.Size = new System.Drawing.Size(897, 643);
            this.TabDiagnostics.TabIndex = 3;
            this.TabDiagnostics.Text = "Diagnostics";
            // 
            // BtnSaveHistoryAsCmd
            // 
            this.BtnSaveHistoryAsCmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSaveHistoryAsCmd.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSaveHistoryAsCmd.ForeColor = System.Drawing.Color.White;
            this.BtnSaveHistoryAsCmd.Location = new System.Drawing.Point(529, 565);
            this.BtnSaveHistoryAsCmd.Name = "BtnSaveHistoryAsCmd";
            this.BtnSaveHistoryAsCmd.Size = new System.Drawing.Size(108, 32);
            this.BtnSaveHistoryAsCmd.TabIndex = 19;
            this.BtnSaveHistoryAsCmd.Text = "Save History as command file";
            this.BtnSaveHistoryAsCmd.Click += new System.EventHandler(this.BtnSaveHistoryAsCmd_Click);
            // 
            // BtnClearHistory
            // 
            this.BtnClearHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnClearHistory.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnClearHistory.ForeColor = System.Drawing.Color.White;
            this.BtnClearHistory.Location = new System.Drawing.Point(783, 565);
            this.BtnClearHistory.Name = "BtnClearHistory";
            this.BtnClearHistory.Size = new System.Drawing.Size(108, 32);
            this.BtnClearHistory.TabIndex = 18;
            this.BtnClearHistory.Text = "Clear";
            this.BtnClearHistory.Click += new System.EventHandler(this.BtnClearHistory_Click);
            // 
            // BtnSaveCmdHistory
            // 
            this.BtnSaveCmdHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSaveCmdHistory.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSaveCmdHistory.ForeColor = System.Drawing.Color.White;
            this.BtnSaveCmdHistory.Location = new System.Drawing.Point(655, 565);
            this.BtnSaveCmdHistory.Name = "BtnSaveCmdHistory";
            this.BtnSaveCmdHistory.Size = new System.Drawing.Size(108, 32);
            this.BtnSaveCmdHistory.TabIndex = 17;
            this.BtnSaveCmdHistory.Text = "Save History";
            this.BtnSaveCmdHistory.Click += new System.EventHandler(this.BtnSaveCmdHistory_Click);
            // 
            // GrpCmdAxe
            // 
            this.GrpCmdAxe.Controls.Add(this.RadioAxeY);
            this.GrpCmdAxe.Controls.Add(this.RadioAxeX);
            this.GrpCmdAxe.Location = new System.Drawing.Point(93, 46);
            this.GrpCmdAxe.Name = "GrpCmdAxe";
            this.GrpCmdAxe.Size = new System.Drawing.Size(86, 71);
            this.GrpCmdAxe.TabIndex = 16;
            this.GrpCmdAxe.TabStop = false;
            this.GrpCmdAxe.Text = "Axe";
            // 
            // RadioAxeY
            // 
            this.RadioAxeY.AutoSize = true;
            this.RadioAxeY.Location = new System.Drawing.Point(6, 43);
            this.RadioAxeY.Name = "RadioAxeY";
            this.RadioAxeY.Size = new System.Drawing.Size(62, 20);
            this.RadioAxeY.TabIndex = 17;
            this.RadioAxeY.Text = "Axe Y";
            this.RadioAxeY.UseVisualStyleBackColor = true;
            // 
            // RadioAxeX
            // 
            this.RadioAxeX.AutoSize = true;
            this.RadioAxeX.Checked = true;
            this.RadioAxeX.Location = new System.Drawing.Point(6, 22);
            this.RadioAxeX.Name = "RadioAxeX";
            this.RadioAxeX.Size = new System.Drawing.Size(60, 20);
            this.RadioAxeX.TabIndex = 16;
            this.RadioAxeX.TabStop = true;
            this.RadioAxeX.Text = "Axe X";
            this.RadioAxeX.UseVisualStyleBackColor = true;
            // 
            // BtnSendCommandFile
            // 
            this.BtnSendCommandFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSendCommandFile.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSendCommandFile.ForeColor = System.Drawing.Color.White;
            this.BtnSendCommandFile.Location = new System.Drawing.Point(185, 88);
            this.BtnSendCommandFile.Name = "BtnSendCommandFile";
            this.BtnSendCommandFile.Size = new System.Drawing.Size(134, 29);
            this.BtnSendCommandFile.TabIndex = 14;
            this.BtnSendCommandFile.Text = "Send command file";
            this.BtnSendCommandFile.Click += new System.EventHandler(this.BtnSendCommandFile_Click);
            // 
            // EdtCommand
            // 
            this.EdtCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.EdtCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EdtCommand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.EdtCommand.Location = new System.Drawing.Point(93, 19);
            this.EdtCommand.Name = "EdtCommand";
            this.EdtCommand.Size = new System.Drawing.Size(798, 22);
            this.EdtCommand.TabIndex = 13;
            this.EdtCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EdtCommand_KeyDown);
            // 
            // BtnSendCmd
            // 
            this.BtnSendCmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(117)))), ((int)(((byte)(188)))));
            this.BtnSendCmd.BorderColor = System.Drawing.Color.DarkGray;
            this.BtnSendCmd.ForeColor = System.Drawing.Color.White;
            this.BtnSendCmd.Location = new System.Drawing.Point(185, 53);
            this.BtnSendCmd.Name = "BtnSendCmd";
            this.BtnSendCmd.Size = new System.Drawing.Size(134, 29);
            this.BtnSendCmd.TabIndex = 11;
            this.BtnSendCmd.Text = "Send command";
            this.BtnSendCmd.Click += new System.EventHandler(this.BtnSendCmd_Click);
            // 
            // LstCmdHistory
            // 
            this.LstCmdHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LstCmdHistory.CausesValidation = false;
            this.LstCmdHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ClmAxe,
            this.ClmCommand,
            this.ClmLibError,
            this.ClmResponse});
            this.LstCmdHistory.ContextMenuStrip = this.CtxMenuHistory;
            this.LstCmdHistory.FullRowSelect = true;
            this.LstCmdHistory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LstCmdHistory.Location = new System.Drawing.Point(10, 153);
            this.LstCmdHistory.MultiSelect = false;
            this.LstCmdHistory.Name = "LstCmdHistory";
            this.LstCmdHistory.Size = new System.Drawing.Size(881, 406);
            this.LstCmdHistory.TabIndex = 8;
            this.LstCmdHistory.UseCompatibleStateImageBehavior = false;
            this.LstCmdHistory.View = System.Windows.Forms.View.Details;
            this.LstCmdHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LstCmdHistory_MouseDoubleClick);
            // 
            // ClmAxe
            // 
            this.ClmAxe.Text = "Axe";
            this.ClmAxe.Width = 46;
            // 
            // ClmCommand
            // 
            this.ClmCommand.Text = "Command";
            this.ClmCommand.Width = 210;
            // 
            // ClmLibError
            // 
            this.ClmLibError.Text = "Lib Error";
            this.ClmLibError.Width = 105;
            // 
            // ClmResponse
            // 
            this.ClmResponse.Text = "Response";
            this.ClmResponse.Width = 552;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "Command History";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Command :";
            // 
            // TabAbout
            // 
            this.TabAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TabAbout.Controls.Add(this.LstAbout);
            this.TabAbout.Location = new System.Drawing.Point(4, 25);
            this.TabAbout.Name = "TabAbout";
            this.TabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.TabAbout.Size = new System.Drawing.Size(897, 643);
            this.TabAbout.TabIndex = 4;
            this.TabAbout.Text = "About";
            this.TabAbout.Enter += new System.EventHandler(this.TabAbout_Enter);
            // 
            // LstAbout
            // 
            this.LstAbout.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.LstAbout.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LstAbout.Location = new System.Drawing.Point(7, 7);
            this.LstAbout.Name = "LstAbout";
            this.LstAbout.Size = new System.Drawing.Size(881, 596);
            this.LstAbout.TabIndex = 0;
            this.LstAbout.UseCompatibleStateImageBehavior = false;
            this.LstAbout.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 245;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 382;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(933, 813);
            this.Controls.Add(this.TxtLog);
            this.Controls.Add(this.PicLogo);
            this.Controls.Add(this.BtnClearLogs);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.TabMain);
            this.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Text = "Pelrevan CONEX-SAG Applet ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.CtxMenuHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicLogo)).EndInit();
            this.TabMain.ResumeLayout(false);
            this.TabConf.ResumeLayout(false);
            this.GrpCfgRefY.ResumeLayout(false);
            this.GrpCfgRefY.PerformLayout();
            this.GrpCfgRefX.ResumeLayout(false);
            this.GrpCfgRefX.PerformLayout();
            this.GrbDebug.ResumeLayout(false);
            this.GrpCfgDiag.ResumeLayout(false);
            this.GrpCfgDiag.PerformLayout();
            this.GrpCfgCon.ResumeLayout(false);
            this.GrpCfgCon.PerformLayout();
            this.GrpCfgUI.ResumeLayout(false);
            this.GrpCfgUI.PerformLayout();
            this.GrpCfgLog.ResumeLayout(false);
            this.GrpCfgLog.PerformLayout();
            this.TabMainX.ResumeLayout(false);
            this.PanelClosedLoopX.ResumeLayout(false);
            this.PanelClosedLoopX.PerformLayout();
            this.GrpMotionConfig.ResumeLayout(false);
            this.GrpMotionConfig.PerformLayout();
            this.GrpCycleMotion.ResumeLayout(false);
            this.GrpCycleMotion.PerformLayout();
            this.PanelOpenLoopX.ResumeLayout(false);
            this.PanelOpenLoopX.PerformLayout();
            this.TabMainY.ResumeLayout(false);
            this.PanelClosedLoopY.ResumeLayout(false);
            this.PanelClosedLoopY.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.PanelOpenLoopY.ResumeLayout(false);
            this.PanelOpenLoopY.PerformLayout();
            this.TabJogging.ResumeLayout(false);
            this.TabJogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.TabTracking.ResumeLayout(false);
            this.TabTracking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictScale)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TabDiagnostics.ResumeLayout(false);
            this.TabDiagnostics.PerformLayout();
            this.GrpCmdAxe.ResumeLayout(false);
            this.GrpCmdAxe.PerformLayout();
            this.TabAbout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Owns the two timers and the history context menu, so they are disposed together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip StatusBar;
        private ToolStripStatusLabel LblStatusX;
        private ToolStripStatusLabel LblSep;
        private ToolStripStatusLabel LblStatusY;
        /// <summary>
        /// Ticks every 500 ms. Its interval is the designer default, before any polling interval
        /// from the configuration page is applied.
        /// </summary>
        private Timer TmrRefresh;
        private ContextMenuStrip CtxMenuHistory;
        private ToolStripMenuItem executeCommandToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem deleteCommandToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem clearHistoryToolStripMenuItem;
        /// <summary>
        /// Ticks every 5000 ms, ten times slower than TmrRefresh.
        /// </summary>
        private Timer TmrCom;
        private PictureBox PicLogo;
        private CtrlRoundButton BtnClearLogs;
        private RichTextBox TxtLog;
        private CtrlSkinTab TabMain;
        private TabPage TabConf;
        /// <summary>
        /// Created hidden; nothing here makes it visible.
        /// </summary>
        private GroupBox GrbDebug;
        private CtrlRoundButton BtnConfigClosed;
        private CtrlRoundButton BtnConfigOpen;
        private GroupBox GrpCfgDiag;
        private Label label19;
        private CtrlTextBox EdtDiagDelay;
        private GroupBox GrpCfgCon;
        private Label LblConnectedY;
        private Label label8;
        private Label label11;
        /// <summary>
        /// Tag 1 tells CmbComPort_SelectedIndexChanged that this selection is for the Y axis.
        /// </summary>
        private ComboBox CmbComPortY;
        private Label LblConnectedX;
        private Label label17;
        private Label label14;
        /// <summary>
        /// Tag 0 tells the shared selection handler that this is the X axis port.
        /// </summary>
        private ComboBox CmbComPortX;
        private GroupBox GrpCfgUI;
        private Label label13;
        private CtrlTextBox EdtDigitsCount;
        private Label label12;
        /// <summary>
        /// Must pass TextBoxValidatingPositiveInt before EdtPollingInterval_Validated runs, so the
        /// Validated handler only sees accepted text.
        /// </summary>
        private CtrlTextBox EdtPollingInterval;
        private GroupBox GrpCfgLog;
        private CtrlRoundButton BtnSelectPath;
        private CheckBox ChkLogInfo;
        private CheckBox ChkLogError;
        private CheckBox ChkLogDebug;
        private Label label9;
        private CtrlTextBox EdtLogFileName;
        private CtrlTextBox EdtLogFilePath;
        private Label label10;
        private TabPage TabMainX;
        private CtrlLabel LblClosedLoopCaptionX;
        private CtrlRoundButton BtnResetX;
        private CtrlLabel LblOpenLoopCaptionX;
        private Label LblRealPosX;
        private CtrlRoundButton BtnMultiActionX;
        private CtrlRoundButton BtnStopX;
        private Panel PanelClosedLoopX;
        private CtrlRoundButton BtnReferencingX;
        private CtrlFullPositionBar FullPosBarX;
        private GroupBox GrpMotionConfig;
        private CtrlRoundButton BtnDeletePosX;
        private CtrlRoundButton BtnGoToSavedPosX;
        private CtrlRoundButton BtnRenameSavedPosX;
        private ComboBox CmbSavedPosX;
        private Label label28;
        private CtrlRoundButton BtnSetEndOfRunX;
        private CtrlRoundButton BtnSavePosX;
        /// <summary>
        /// The end-of-run spinners run from 0 to 50 in steps of 0.1. The cycle target spinners run
        /// from -100 to 100 in steps of 1.
        /// </summary>
        private CtrlSpinner SpinMaxEORX;
        private Label label27;
        private CtrlSpinner SpinMinEORX;
        private Label label26;
        private GroupBox GrpCycleMotion;
        private CtrlRoundButton BtnGoPos2X;
        private CtrlRoundButton BtnGoPos1X;
        private Label label25;
        private CtrlSpinner SpinTargetPos2X;
        private Label label24;
        private CtrlSpinner SpinTargetPos1X;
        private Label LblBtnDwell;
        /// <summary>
        /// The dwell range is 0 to 1000 with 4 digits shown.
        /// </summary>
        private CtrlSpinner SpinDwellTimeX;
        private CtrlRoundButton BtnRunCycleX;
        private Label LblTextCurrentCycle;
        private CtrlTextBox EdtCurrentCycleX;
        private Label LblSpinCycleCount;
        /// <summary>
        /// Whole numbers only (Digits 0), from 0 to 100 cycles.
        /// </summary>
        private CtrlSpinner SpinCycleCountX;
        private Label label20;
        private CtrlTextBox EdtIncrementalMotionX;
        private CtrlArrowButton BtnClosedLoopIncX;
        private CtrlArrowButton BtnClosedLoopDecX;
        private Panel PanelOpenLoopX;
        /// <summary>
        /// The XF slider uses the Skewed value style over 1 to 10000 and starts at the maximum.
        /// </summary>
        private CtrlSlider SldxfX;
        /// <summary>
        /// Starts disabled, with range 1 to 100 and a start value of 50.
        /// </summary>
        private CtrlSlider SldxuPX;
        private CtrlSlider SldxuMX;
        private CtrlRoundButton BtnEnterScanX;
        /// <summary>
        /// Starts disabled at 48, the midpoint of its 0 to 96 range.
        /// </summary>
        private CtrlSlider BarScanX;
        private Label LblOpenLoopPosX;
        private Label LblBtnSteps;
        /// <summary>
        /// Step count text must pass TextBoxValidatingPositiveInt.
        /// </summary>
        private CtrlTextBox EdtStepCountX;
        private CtrlDoubleArrowButton BtnOpenLoopIncMoreX;
        private CtrlDoubleArrowButton BtnOpenLoopDecMoreX;
        private CtrlRoundButton BtnOpenLoopClearX;
        private CtrlArrowButton BtnOpenLoopDecX;
        private CtrlArrowButton BtnOpenLoopIncX;
        private TabPage TabMainY;
        private CtrlLabel ctrlLabel2;
        private CtrlLabel ctrlLabel1;
        private CtrlRoundButton BtnMultiActionY;
        private CtrlRoundButton BtnStopY;
        private CtrlRoundButton BtnResetY;
        private Label LblRealPosY;
        private Panel PanelClosedLoopY;
        private CtrlRoundButton BtnReferencingY;
        private CtrlFullPositionBar FullPosBarY;
        private GroupBox groupBox5;
        private CtrlRoundButton BtnDeletePosY;
        private CtrlRoundButton BtnGoToSavedPosY;
        private CtrlRoundButton BtnRenameSavedPosY;
        private ComboBox CmbSavedPosY;
        private Label label15;
        /// <summary>
        /// The Y axis "Set" end-of-run button. It has Tag 1 and shares BtnSetEndOfRun_Click with
        /// the X button.
        /// </summary>
        private CtrlRoundButton ctrlRoundButton5;
        private CtrlRoundButton BtnSavePosY;
        private CtrlSpinner SpinMaxEORY;
        private Label label16;
        private CtrlSpinner SpinMinEORY;
        private Label label18;
        private GroupBox groupBox6;
        private CtrlRoundButton BtnGoPos2Y;
        private CtrlRoundButton BtnGoPos1Y;
        private Label label21;
        private CtrlSpinner SpinTargetPos2Y;
        private Label label22;
        private CtrlSpinner SpinTargetPos1Y;
        private Label label23;
        private CtrlSpinner SpinDwellTimeY;
        private CtrlRoundButton BtnRunCycleY;
        private Label label29;
        private CtrlTextBox EdtCurrentCycleY;
        private Label label30;
        private CtrlSpinner SpinCycleCountY;
        private Label label31;
        private CtrlTextBox EdtIncrementalMotionY;
        private CtrlArrowButton BtnClosedLoopIncY;
        private CtrlArrowButton BtnClosedLoopDecY;
        private Panel PanelOpenLoopY;
        private CtrlSlider SldxfY;
        private CtrlSlider SldxuPY;
        private CtrlSlider SldxuMY;
        private CtrlRoundButton BtnEnterScanY;
        private CtrlSlider BarScanY;
        private Label LblOpenLoopPosY;
        private Label label33;
        private CtrlTextBox EdtStepCountY;
        private CtrlDoubleArrowButton BtnOpenLoopIncMoreY;
        private CtrlDoubleArrowButton BtnOpenLoopDecMoreY;
        private CtrlRoundButton BtnOpenLoopClearY;
        private CtrlArrowButton BtnOpenLoopDecY;
        private CtrlArrowButton BtnOpenLoopIncY;
        private TabPage TabJogging;
        private Label LblJogPosY;
        private Label LblJogPosX;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label label36;
        private Label label34;
        /// <summary>
        /// Created disabled and off, so jogging on either axis needs this switch enabled first.
        /// </summary>
        private CtrlToggleButton ChkJogEnableY;
        private CtrlToggleButton ChkJogEnableX;
        /// <summary>
        /// Starts at speed 4, which matches JogSpeedSelector's initial Speed, and with step size 0.
        /// </summary>
        private CtrlJogGrid JogGrid;
        private Label label7;
        private Components.CtrlSpeedSelector JogSpeedSelector;
        private Label label32;
        private CtrlSlider JogStepSize;
        private TabPage TabTracking;
        private Label LblTrackingStageNotRefY;
        private Label LblTrackingStageNotRefX;
        /// <summary>
        /// Has Tag 0, so BtnStop_Click treats it like the X stop button.
        /// </summary>
        private CtrlRoundButton BtnTrackingStop;
        private Label LblTrackingScale;
        private PictureBox PictScale;
        private Panel panel1;
        private CtrlRoundButton BtnTrackingPosDelete;
        private Label label5;
        private CtrlRoundButton BtnTrackingGoto;
        private CtrlRoundButton BtnTrackingSavePos;
        private CtrlRoundButton BtnTrackingRename;
        private ComboBox CmbTrackingPos;
        private CtrlRoundButton BtnTrackingExecRef;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Created disabled but in the on state, unlike the jog switches.
        /// </summary>
        private CtrlToggleButton ChkTrackingEnableY;
        private CtrlToggleButton ChkTrackingEnableX;
        private Label LblTrackPosY;
        private Label LblTrackPosX;
        /// <summary>
        /// Tag 2 marks the tracking page for the shared saved-position handlers. End-of-run markers
        /// are hidden on both axes.
        /// </summary>
        private CtrlGridControl GridTracking;
        private TabPage TabDiagnostics;
        private CtrlRoundButton BtnSaveHistoryAsCmd;
        private CtrlRoundButton BtnClearHistory;
        private CtrlRoundButton BtnSaveCmdHistory;
        private GroupBox GrpCmdAxe;
        private RadioButton RadioAxeY;
        private RadioButton RadioAxeX;
        private CtrlRoundButton BtnSendCommandFile;
        private CtrlTextBox EdtCommand;
        private CtrlRoundButton BtnSendCmd;
        /// <summary>
        /// CausesValidation is false, so clicking the history does not trigger validation of the
        /// field being edited.
        /// </summary>
        private ListView LstCmdHistory;
        private ColumnHeader ClmAxe;
        private ColumnHeader ClmCommand;
        private ColumnHeader ClmLibError;
        private ColumnHeader ClmResponse;
        private Label label4;
        private Label label3;
        private TabPage TabAbout;
        private ListView LstAbout;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        /// <summary>
        /// RFH is checked by default. The value in EdtRFMY must pass TextBoxValidatingInt.
        /// </summary>
        private GroupBox GrpCfgRefY;
        private CtrlTextBox EdtRFMY;
        private RadioButton RdioRefRFMY;
        private RadioButton RdioRefRFPY;
        private RadioButton RdioRefRFHY;
        private GroupBox GrpCfgRefX;
        private CtrlTextBox EdtRFMX;
        private RadioButton RdioRefRFMX;
        private RadioButton RdioRefRFPX;
        private RadioButton RdioRefRFHX;
        private Label label37;
        private CtrlToggleButton ChkReverseY;
        private Label label35;
        private CtrlToggleButton ChkReverseX;
    }
}
