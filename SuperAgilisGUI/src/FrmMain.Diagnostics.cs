/*
 * Drives the diagnostic side of the main form: moving to or renaming saved positions per axis,
 * sending raw command strings to an axis port, and replaying or saving a command history. Each
 * sent command, typed or read from a file, takes the same path: WriteToInstrument on the chosen
 * axis's port, a log message, then a row in LstCmdHistory with axis name, command, error code and
 * reply. The history can be written out in the semicolon format that the command-file reader
 * splits on. Two config buttons push each line of a fixed file in the working directory to the
 * first axis.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Pelrevan.SuperAGILIS.CommandInterface;

namespace SuperAgilisGUI
{
    public partial class FrmMain : Form
    {
        private void BtnRenameSavedPos_Click(object sender, EventArgs e)
        {
            // The clicked control's Tag holds the axis index that picks which saved-position combo
            // to read, and the cast requires Tag to be a boxed int.
            int AxeIndex = (int)(sender as Control).Tag;

            if (CmbSavedPos[AxeIndex].SelectedIndex >= 0)
            {
                string Name = "";
                if (Helpers.ShowInputDialog("Type a name", ref Name) == DialogResult.OK)
                {
                    // The combo's selected index is used directly as the index into LstPosition,
                    // so the combo items must stay in the same order as that list.
                    LstPosition[CmbSavedPos[AxeIndex].SelectedIndex].Name = Name;
                    RefreshSavedPosCombo();
                }
            }
        }
        private void BtnGoToSavedPos_Click(object sender, EventArgs e)
        {
            int AxeIndex = (int)(sender as Control).Tag;

            if (CmbSavedPos[AxeIndex].SelectedIndex >= 0)
            {
                double PosX = LstPosition[CmbSavedPos[AxeIndex].SelectedIndex].PosX;
                double PosY = LstPosition[CmbSavedPos[AxeIndex].SelectedIndex].PosY;

                // A NaN coordinate is skipped, so only axes with a real value move; for example,
                // PosX 12.5 and PosY NaN moves only Axe[0].
                if (! double.IsNaN(PosX))
                    Axe[0].MoveAbsolute(PosX);
                if (! double.IsNaN(PosY))
                    Axe[1].MoveAbsolute(PosY);
            }
        }

        private void EdtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter sends the command as the send button would; sender and args are passed as
                // null, and BtnSendCmd_Click never reads them.
                BtnSendCmd_Click(null, null);
            }
        }
        private void BtnSendCmd_Click(object sender, EventArgs e)
        {
            // Uses axis 0 unless the Y radio button is checked.
            int AxeIndex = 0;
            if (RadioAxeY.Checked)
                AxeIndex = 1;

            string Cmd = EdtCommand.Text;
            // The box is cleared before sending, but the command stays in the history and can be
            // restored by double-clicking its row.
            EdtCommand.Text = "";

            string RetValue;
            int Error = Axe[AxeIndex].Port.WriteToInstrument(Cmd, out RetValue);
            if (Error != 0)
            {
                LogMsg(ELogType.LogError, "Error WriteToInstrument : " + RetValue);
            }
            else
            {
                LogMsg(ELogType.LogInfo, "WriteToInstrument : " + Cmd);
                // On success the reply column joins the axis's GetLastError text with the raw
                // reply; on failure only the raw reply is kept.
                RetValue = Axe[AxeIndex].GetLastError() + " : " + RetValue;
            }

            // The columns are axis name, command, error code and reply, and the save and
            // double-click handlers read them by these indexes.
            ListViewItem Item = LstCmdHistory.Items.Add(Axe[AxeIndex].Name);
            Item.SubItems.Add(Cmd);
            Item.SubItems.Add(Error.ToString());
            Item.SubItems.Add(RetValue);
            Item.EnsureVisible();
        }
        private void BtnClearHistory_Click(object sender, EventArgs e)
        {
            LstCmdHistory.Items.Clear();
        }
        private void BtnSendCommandFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Title = "Choose a command file";
            Dlg.Filter = "Text file|*.txt";
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (string Line in File.ReadAllLines(Dlg.FileName))
                {
                    // Lines shorter than two characters, including blank ones, are skipped.
                    if (Line.Length >= 2)
                    {
                        string[] tCmd = Line.Split(';');

                        int AxeIndex = 0;
                        if (RadioAxeY.Checked)
                            AxeIndex = 1;

                        string Cmd = Line;
                        // A line with exactly one semicolon is read as axis;command, where "Y"
                        // selects axis 1 and any other prefix selects axis 0. Other lines are sent
                        // whole to the radio-selected axis. For example, "Y;TP" sends "TP" to axis
                        // 1, while "A;B;C" sends "A;B;C" unchanged.
                        if (tCmd.Length == 2)
                        {
                            if (tCmd[0] == "Y")
                                AxeIndex = 1;
                            else
                                AxeIndex = 0;
                            Cmd = tCmd[1];
                        }

                        string RetValue;
                        int Error = Axe[AxeIndex].Port.WriteToInstrument(Cmd, out RetValue);
                        if (Error != 0)
                        {
                            LogMsg(ELogType.LogError, "Error WriteToInstrument : " + RetValue);
                        }
                        else
                        {
                            LogMsg(ELogType.LogInfo, "WriteToInstrument : " + Cmd);
                            RetValue = Axe[AxeIndex].GetLastError() + " : " + RetValue;
                        }

                        ListViewItem Item = LstCmdHistory.Items.Add(Axe[AxeIndex].Name);
                        Item.SubItems.Add(Cmd);
                        Item.SubItems.Add(Error.ToString());
                        Item.SubItems.Add(RetValue);
                        Item.EnsureVisible();

                        // DoEvents lets the new history row appear between commands, and the sleep
                        // spaces commands by the DiagDelay setting in milliseconds.
                        Application.DoEvents();
                        Thread.Sleep(Properties.Settings.Default.DiagDelay);
                    }
                }
            }
            Dlg.Dispose();
        }

        private void BtnSaveHistoryAsCmd_Click(object sender, EventArgs e)
        {
            SaveFileDialog Dlg = new SaveFileDialog();
            Dlg.Title = "Save History as a command file";
            Dlg.Filter = "Text file|*.txt";
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                string Buffer = "";
                foreach (ListViewItem Item in LstCmdHistory.Items)
                {
                    // Writes one "axis name;command" line per row; on replay, only a name exactly
                    // equal to "Y" goes back to axis 1.
                    Buffer += Item.SubItems[0].Text + ";" + Item.SubItems[1].Text + Environment.NewLine;
                }

                File.WriteAllText(Dlg.FileName, Buffer);
            }
            Dlg.Dispose();
        }
        private void BtnSaveCmdHistory_Click(object sender, EventArgs e)
        {
            SaveFileDialog Dlg = new SaveFileDialog();
            Dlg.Title = "Save History";
            Dlg.Filter = "Text file|*.txt";
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                string Buffer = "";
                foreach (ListViewItem Item in LstCmdHistory.Items)
                {
                    // Produces a readable "axis, command : reply" line and leaves out the
                    // error-code column.
                    Buffer += Item.SubItems[0].Text + ", " + Item.SubItems[1].Text + " : " + Item.SubItems[3].Text +  Environment.NewLine;
                }

                File.WriteAllText(Dlg.FileName, Buffer);
            }
            Dlg.Dispose();
        }

        private void LstCmdHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a single selected row copies its command back into the edit box.
            if (LstCmdHistory.SelectedItems.Count == 1)
            {
                EdtCommand.Text = LstCmdHistory.SelectedItems[0].SubItems[1].Text;
            }
        }
        private void BtnConfigOpen_Click(object sender, EventArgs e)
        {
            // Every line, including empty ones, is sent to axis 0 from a file relative to the
            // current directory; a failure is logged and the loop goes on.
            foreach (string Cmd in File.ReadAllLines("ParamSAG-LS32.txt"))
            {
                string RetValue;
                if (Axe[0].Port.WriteToInstrument(Cmd, out RetValue) != 0)
                {
                    LogMsg(ELogType.LogError, RetValue);
                }
            }
        }
        private void BtnConfigClosed_Click(object sender, EventArgs e)
        {
            foreach (string Cmd in File.ReadAllLines("CONEX-SAG-LS32P-FirmV1.0.0.txt"))
            {
                string RetValue;
                if (Axe[0].Port.WriteToInstrument(Cmd, out RetValue) != 0)
                {
                    // Unlike the open config, this log message includes the failing command.
                    LogMsg(ELogType.LogError, RetValue + " : "+ Cmd);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
