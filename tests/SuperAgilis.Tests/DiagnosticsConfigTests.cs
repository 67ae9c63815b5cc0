/*
 * Exercises FrmMain through Harness by calling its private handlers by name. It covers command
 * sending and the command history on the Diagnostics tab, command files and the two ways of saving
 * the history, log-file validation, and settings that must outlive the window. It also checks the
 * log panel's filtering, colour, trimming and file output, the About list, and the Debug buttons.
 * DialogAnswerer types Dialogs.Input into each file or input dialog and keeps the text of every
 * dialog it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperAgilisGUI.Properties;
using Xunit;

namespace SuperAgilis.Tests
{
    /// <summary>
    /// Diagnostics, configuration, the log panel, About and the Debug files, through the form.
    /// </summary>
    public class DiagnosticsConfigTests
    {
        /// <summary>
        /// Flattens each history row into its subitem texts joined by "|", giving
        /// "axis|command|code|message".
        /// </summary>
        static string[] History(Harness H)
        {
            return H.Get<ListView>("LstCmdHistory").Items.Cast<ListViewItem>()
                    .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void CommandsGoToTheChosenAxisAndTheHistoryShowsTheirReplies()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (StandIn Y = new StandIn("CONEX-SAG-LS16"))
            using (Harness H = Harness.ConnectedBoth(X, Y))
            {
                H.Get<RadioButton>("RadioAxeY").Checked = true;
                H.Get<Control>("EdtCommand").Text = "1ID?";
                // Pressing Enter in EdtCommand sends the text just as BtnSendCmd does. RadioAxeY
                // picks the axis: checked sends to Y, unchecked sends to X.
                H.Call("EdtCommand_KeyDown", null, new KeyEventArgs(Keys.Return));
                H.Get<RadioButton>("RadioAxeY").Checked = false;
                H.Get<Control>("EdtCommand").Text = "1QQ";
                H.Click("BtnSendCmd_Click", null);
                // Row 0 is the first command sent, so new rows are appended in send order. TrimEnd
                // drops any whitespace that the reply carries after it.
                Assert.Equal("Y|1ID?|0|No error : 1IDCONEX-SAG-LS16", History(H)[0].TrimEnd());
                Assert.StartsWith("X|1QQ|1|", History(H)[1]);
                Assert.Contains("004", History(H)[1]);
                // Across both sends only one dialog was answered, while the second command came
                // back with code 1.
                Assert.Single(H.Dialogs.Texts);

                H.Get<TabControl>("TabMain").SelectedTab = H.Get<TabPage>("TabDiagnostics");
                // Pumping lets the tab change be processed before the list's selection is used.
                Harness.Pump(200);
                ListView List = H.Get<ListView>("LstCmdHistory");
                List.Items[0].Selected = true;
                // A double-click copies the selected row's command back into EdtCommand.
                H.Call("LstCmdHistory_MouseDoubleClick", null, null);
                Assert.Equal("1ID?", H.Get<Control>("EdtCommand").Text);
                H.Click("BtnClearHistory_Click", null);
                Assert.Empty(History(H));
            }
        }

        [Fact]
        public void CommandFilesPickTheAxisPerLineAndTheHistorySavedAsOneReplays()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (StandIn Y = new StandIn("CONEX-SAG-LS16"))
            using (Harness H = Harness.ConnectedBoth(X, Y))
            {
                // Shortens the wait between the file's commands.
                Settings.Default.DiagDelay = 1;
                string File1 = Path.GetTempFileName(), File2 = File1 + ".cmd.txt", Text = File1 + ".history.txt";
                // These four lines give three history rows: the empty line is skipped. The bare
                // "1XF700" went to X, the axis named on the line before it.
                File.WriteAllLines(File1, new[] { "Y;1XF500", "", "X;1TS", "1XF700" });
                H.Dialogs.Input = File1;
                H.Click("BtnSendCommandFile_Click", null);
                Assert.Equal(new[] { "Y|1XF500|0|No error :", "X|1TS|0|No error : 1TS00000A", "X|1XF700|0|No error :" },
                             History(H).Select(h => h.TrimEnd()));

                H.Dialogs.Input = File2;
                H.Click("BtnSaveHistoryAsCmd_Click", null);
                // The saved command file writes the axis in front of every row, so a replay no
                // longer depends on the line order.
                Assert.Equal(new[] { "Y;1XF500", "X;1TS", "X;1XF700" }, File.ReadAllLines(File2));
                H.Dialogs.Input = Text;
                H.Click("BtnSaveCmdHistory_Click", null);
                // In the text history each row reads "axis, command : message".
                Assert.Equal("X, 1TS : No error : 1TS00000A", File.ReadAllLines(Text)[1].TrimEnd());

                H.Click("BtnClearHistory_Click", null);
                H.Dialogs.Input = File2;
                H.Click("BtnSendCommandFile_Click", null);
                Assert.Equal(3, History(H).Length);
                string Reply;
                // Reading XF straight from Y's port confirms that the replayed "Y;" line reached Y
                // and not X.
                H.Axe(1).Port.WriteToInstrument("1XF?", out Reply);
                Assert.Equal("1XF500", Reply.Trim());
            }
        }

        /// <summary>
        /// Raises the log boxes' handlers in the order WinForms does: Validating, then Validated
        /// only when not cancelled. True when accepted.
        /// </summary>
        static bool ValidateLogBox(Harness H)
        {
            CancelEventArgs E = new CancelEventArgs();
            // Both the folder box and the file-name box are checked through this one pair of
            // handlers, as the tests that follow change either box.
            H.Call("EdtLogFile_Validating", null, E);
            if (!E.Cancel)
                H.Call("EdtLogFile_Validated", null, null);
            return !E.Cancel;
        }

        [Fact]
        public void ConfigurationIsValidatedAndKeptAcrossRestarts()
        {
            // A new GUID-named folder keeps files from earlier runs out of the check.
            string Dir = Path.Combine(Path.GetTempPath(), "SuperAgilisLog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            using (Harness H = new Harness())
            {
                Control Path_ = H.Get<Control>("EdtLogFilePath");
                string Before = Settings.Default.LogPath;
                Path_.Text = "/no/such/folder";
                // A missing folder cancels the validation and leaves the saved LogPath as it was.
                Assert.False(ValidateLogBox(H));
                Assert.Equal(Before, Settings.Default.LogPath);

                Path_.Text = Dir;
                Assert.True(ValidateLogBox(H));
                // The accepted folder receives the log file straight away, under the default name
                // that Harness restored.
                Assert.True(File.Exists(Path.Combine(Dir, "SA_Log.txt")));

                // Enter in a box moves the focus on to the next one.
                Control Polling = H.Get<Control>("EdtPollingInterval");
                Polling.Focus();
                Assert.True(Polling.Focused);
                // OnKeyDown is protected, so reflection raises it as a real key press would;
                // Return then moves the focus away from the box.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Polling, new object[] { new KeyEventArgs(Keys.Return) });
                Harness.Pump(100);
                Assert.False(Polling.Focused);
                H.Get<CheckBox>("ChkLogDebug").Checked = true;
                H.Get<CheckBox>("ChkLogInfo").Checked = false;
                H.Get<SuperAgilisGUI.CtrlToggleButton>("ChkReverseY").State = true;
                H.Get<Control>("EdtDiagDelay").Text = "250";
            }
            // Reload drops the values held in memory and reads back what the first window saved.
            // Harness(false) skips the reset of defaults, so the second window shows only what was
            // persisted.
            Settings.Default.Reload();
            using (Harness H = new Harness(false))
            {
                Assert.Equal(Dir, H.Get<Control>("EdtLogFilePath").Text);
                // ChkLogError was never touched in the first window and still reads ticked.
                Assert.Equal(new[] { true, false, true }, new[] { "ChkLogDebug", "ChkLogInfo", "ChkLogError" }.Select(c => H.Get<CheckBox>(c).Checked));
                Assert.True(H.Get<SuperAgilisGUI.CtrlToggleButton>("ChkReverseY").State);
                Assert.Equal(250, Settings.Default.DiagDelay);
            }
        }

        [Fact]
        public void TheLogShowsTickedTypesOnlyColoursErrorsKeepsNear1000LinesAndWritesTheFile()
        {
            using (Harness H = new Harness())
            {
                // A unique file name means that only this test's lines can be in the file.
                string Dir = Path.GetTempPath(), Name = "SuperAgilisLog" + Guid.NewGuid().ToString("N") + ".txt";
                H.Get<Control>("EdtLogFilePath").Text = Dir;
                H.Get<Control>("EdtLogFileName").Text = Name;
                Assert.True(ValidateLogBox(H));
                RichTextBox Log = H.Get<RichTextBox>("TxtLog");
                H.Click("BtnClearLogs_Click", null);
                Assert.Equal("", Log.Text);

                H.Get<CheckBox>("ChkLogInfo").Checked = false;
                // An Info message with ChkLogInfo unticked is neither shown nor counted in the
                // file's 1101 lines, which are "shown" plus the 1100 error lines.
                H.Call("LogMsg", SuperAgilisGUI.ELogType.LogInfo, "hidden");
                H.Call("LogMsg", SuperAgilisGUI.ELogType.LogError, "shown");
                Assert.DoesNotContain("hidden", Log.Text);
                // Selecting the five characters of "shown" exposes the colour they were drawn in.
                Log.Select(Log.Text.IndexOf("shown"), 5);
                Assert.Equal(Color.Red.ToArgb(), Log.SelectionColor.ToArgb());

                for (int i = 0; i < 1100; i++)
                    H.Call("LogMsg", SuperAgilisGUI.ELogType.LogError, "line " + i);
                // The panel keeps between 1000 and 1002 of the 1101 error lines.
                Assert.InRange(Log.Lines.Length, 1000, 1002);
                // The file is read only after the form has closed.
                H.Form.Close();
                Assert.Equal(1101, File.ReadAllLines(Path.Combine(Dir, Name)).Length);
            }
        }

        [Fact]
        public void AboutListsTheAssemblyTheModelsAndEachConnectedAxis()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS32P"))
            using (Harness H = new Harness())
            {
                H.Connect("CmbComPortX", X.Port);
                // Entering the About tab fills LstAbout, so the handler is called directly.
                H.Call("TabAbout_Enter", null, EventArgs.Empty);
                string[] Rows = H.Get<ListView>("LstAbout").Items.Cast<ListViewItem>()
                                 .Select(i => i.Text + "=" + (i.SubItems.Count > 1 ? i.SubItems[1].Text : "")).ToArray();
                Assert.Contains("Assembly=SuperAgilisGUI", Rows);
                Assert.Contains("Assembly Version=1.0.0.0", Rows);
                Assert.Contains("Copyright=Copyright © Pelrevan", Rows);
                Assert.Contains("=CONEX-SAG-LS48P", Rows);
                Assert.Contains("Axe X connected Models : =CONEX-SAG-LS32P", Rows);
                Assert.Contains("=CONEX-SAG-LS32P 1.0.0", Rows);
                // Only connected axes are listed; Y was never connected.
                Assert.DoesNotContain(Rows, r => r.StartsWith("Axe Y"));
            }
        }

        [Fact]
        public void DebugButtonsSendTheConfigurationFilesToAxisX()
        {
            using (StandIn X = new StandIn("CONEX-SAG-LS16"))
            using (Harness H = new Harness())
            {
                // X starts with a model of its own. After each Debug button, the ID read back is
                // the model that the button's configuration file sets.
                H.Connect("CmbComPortX", X.Port);
                string Id, Err;
                H.Click("BtnConfigClosed_Click", null);
                H.Axe(0).Port.ID_Get(1, out Id, out Err);
                Assert.Equal("CONEX-SAG-LS32P", Id);
                H.Click("BtnConfigOpen_Click", null);
                H.Axe(0).Port.ID_Get(1, out Id, out Err);
                Assert.Equal("CONEX-SAG-LS32", Id);
                // Neither button opened a dialog.
                Assert.Empty(H.Dialogs.Texts);
            }
        }
    }
}
