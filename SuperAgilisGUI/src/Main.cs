/*
 * Converts the controller's text replies into typed state and error values, and starts the
 * WinForms application on FrmMain. State text is parsed as two hex digits into an EControllerState
 * code, and SimplifyState folds that code into an EControllerSimpleState family by its tens digit.
 * Error text is parsed from a four-digit hex word into combined EControllerError flags.
 * GetEnumDescription supplies display text from the Description attributes, and ShowInputDialog
 * and Swap are standalone utilities.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO.Ports;
using System.ComponentModel;

namespace SuperAgilisGUI
{
	#region Enums

	/// <summary>
	/// Each value is a separate bit (1, 2, 4).
	/// </summary>
	enum ELogType
	{
		LogDebug  = 1,
		LogInfo   = 2,
		LogError  = 4,
	}

    /// <summary>
    /// All the controller's state human readeable
    /// </summary>
    public enum EControllerState
    {
        /// <summary>
        /// Codes are grouped by tens digit because SimplifyState maps on code / 10, so a new state
        /// must keep its family's tens digit. The cast in ControllerStateFromString accepts any
        /// parsed number, so values outside this list also occur: "2A" gives 42, which
        /// SimplifyState reports as MovingOpenLoop.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,
        [Description("Ready OpenLoop after reset")]
        ReadyOpenLoop_reset = 10,
        [Description("Ready OpenLoop after homing")]
        ReadyOpenLoop_homing = 11,
        [Description("Ready OpenLoop after stepping")]
        ReadyOpenLoop_stepping = 12,
        [Description("Ready OpenLoop after config")]
        ReadyOpenLoop_config = 13,
        [Description("Ready OpenLoop Param error")]
        ReadyOpenLoop_noparam = 14,
        [Description("Ready OpenLoop after jogging")]
        ReadyOpenLoop_jogging = 15,
        [Description("Ready OpenLoop after scanning")]
        ReadyOpenLoop_scanning = 16,
        [Description("Ready OpenLoop after ClosedLoop")]
        ReadyOpenLoop = 17,
        [Description("Configuration")]
        Configuration = 20,
        [Description("Homing")]
        Homing = 30,
        [Description("Referencing")]
        Referencing = 31,
        [Description("Moving OpenLoop")]
        MovingOpenLoop = 40,
        [Description("Moving ClosedLoop")]
        MovingClosedLoop = 41,
        [Description("Ready ClosedLoop after homing")]
        ReadyClosedLoop_homing = 50,
        [Description("Ready ClosedLoop after moving")]
        ReadyClosedLoop_movingcl = 51,
        [Description("Ready ClosedLoop after disable")]
        ReadyClosedLoop_disable = 52,
        [Description("Ready ClosedLoop after referencing")]
        ReadyClosedLoop_referencing = 53,
        [Description("Disabled after ready")]
        Disabled_readyclosedloop = 60,
        [Description("Disabled after moving")]
        Disabled_movingcl = 61,
        [Description("Jogging")]
        Jogging = 70,
        [Description("Scanning")]
        Scanning = 80,
    }

    /// <summary>
    /// The controller's state reduced to its family, the tens digit of EControllerState.
    /// </summary>
    public enum EControllerSimpleState
    {
        /// <summary>
        /// Unknown covers every code whose quotient by 10 falls outside 1 to 8, including 0 and
        /// parse failures.
        /// </summary>
        Unknown,
        ReadyOpenLoop,
        Configuration,
        /// <summary>
        /// Homing (30) and Referencing (31) both fold into this member; there is no separate Homing
        /// family.
        /// </summary>
        Referencing,
        MovingOpenLoop,
        MovingClosedLoop,
        ReadyClosedLoop,
        Disabled,
        Jogging,
        Scanning,
    }

    /// <summary>
    /// One flag per bit of the four hex digits of error word that TS returns.
    /// </summary>
    [Flags]
    public enum EControllerError
    {
        /// <summary>
        /// ControllerErrorFromString also returns this when the text lacks the prefix or four hex
        /// digits.
        /// </summary>
        [Description("No error")]
        NoError = 0,
        /// <summary>
        /// The letters name the hex digits of the word, D lowest and A highest, and the number
        /// names the bit within that digit, so "0110" decodes to ErrorC1 | ErrorB1.
        /// </summary>
        [Description("Error D1 (0x0001)")]
        ErrorD1 = 0x0001,
        [Description("Error D2 (0x0002)")]
        ErrorD2 = 0x0002,
        [Description("Error D3 (0x0004)")]
        ErrorD3 = 0x0004,
        [Description("Error D4 (0x0008)")]
        ErrorD4 = 0x0008,
        [Description("Error C1 (0x0010)")]
        ErrorC1 = 0x0010,
        [Description("Error C2 (0x0020)")]
        ErrorC2 = 0x0020,
        [Description("Error C3 (0x0040)")]
        ErrorC3 = 0x0040,
        [Description("Error C4 (0x0080)")]
        ErrorC4 = 0x0080,
        [Description("Error B1 (0x0100)")]
        ErrorB1 = 0x0100,
        [Description("Error B2 (0x0200)")]
        ErrorB2 = 0x0200,
        [Description("Error B3 (0x0400)")]
        ErrorB3 = 0x0400,
        [Description("Error B4 (0x0800)")]
        ErrorB4 = 0x0800,
        [Description("Error A1 (0x1000)")]
        ErrorA1 = 0x1000,
        [Description("Error A2 (0x2000)")]
        ErrorA2 = 0x2000,
        [Description("Error A3 (0x4000)")]
        ErrorA3 = 0x4000,
        [Description("Error A4 (0x8000)")]
        ErrorA4 = 0x8000,
    }
    #endregion

    static class Program
    {
        /// <summary>
        /// WinForms requires a single-threaded apartment on the UI thread for clipboard,
        /// drag-and-drop and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks here, pumping messages until the main form closes.
            Application.Run(new FrmMain());
        }
    }

    static class Helpers
    {
        /// <summary>
        /// Small modal dialog asking for a text; value holds the text typed when OK is chosen.
        /// </summary>
        public static DialogResult ShowInputDialog(string caption, ref string value)
        {
            // Disposing the form at the end of the using block also disposes the text box and both
            // buttons added to it.
            using (Form Dlg = new Form())
            {
                Dlg.Text = caption;
                Dlg.ClientSize = new Size(260, 70);
                Dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                Dlg.StartPosition = FormStartPosition.CenterParent;
                Dlg.MinimizeBox = Dlg.MaximizeBox = false;

                TextBox Edt = new TextBox { Text = value, Location = new Point(5, 5), Size = new Size(250, 23) };
                Button BtnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(99, 38) };
                Button BtnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(180, 38) };
                Dlg.Controls.AddRange(new Control[] { Edt, BtnOk, BtnCancel });
                // Enter presses OK and Escape presses Cancel, and each closes the dialog with that
                // button's DialogResult.
                Dlg.AcceptButton = BtnOk;
                Dlg.CancelButton = BtnCancel;

                DialogResult Result = Dlg.ShowDialog();
                // value is overwritten even on Cancel, so callers must check the returned result
                // before trusting it.
                value = Edt.Text;
                return Result;
            }
        }

        public static void Swap<T>(ref T A, ref T B)
        {
            T Tmp = A;
            A = B;
            B = Tmp;
        }

        /// <summary>
        /// TS gives the state as two hex digits, the code of EControllerState: "33" gives 51.
        /// </summary>
        public static EControllerState ControllerStateFromString(string State)
        {
            int Code;
            // NumberStyles.HexNumber rejects a "0x" prefix but allows surrounding whitespace; a
            // null State throws on Trim.
            if (!int.TryParse(State.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Code))
                return EControllerState.Unknown;
            // No range check: any parsed number is cast, whether or not it names a member.
            return (EControllerState)Code;
        }

        /// <summary>
        /// Decodes the text of SuperAGILIS.TS, "TS error = XXXX , ...", into the flags of the hex
        /// word XXXX; an empty text is no error.
        /// </summary>
        public static EControllerError ControllerErrorFromString(string Error)
        {
            const string Prefix = "TS error = ";
            int Start = Error.IndexOf(Prefix);
            int Code;
            // The length test keeps Substring from throwing. For "TS error = 0110 , ..." Start is
            // 0, the prefix is 11 characters, so at least 15 are needed; Substring(11, 4) is
            // "0110", which gives 0x0110.
            if (Start < 0 || Error.Length < Start + Prefix.Length + 4 ||
                !int.TryParse(Error.Substring(Start + Prefix.Length, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Code))
                return EControllerError.NoError;
            // Set bits with no member still pass through the cast unchanged.
            return (EControllerError)Code;
        }

        public static EControllerSimpleState SimplifyState(EControllerState State)
        {
            // Integer division keeps the tens digit: 53 / 10 is 5, giving ReadyClosedLoop.
            switch ((int)State / 10)
            {
                case 1: return EControllerSimpleState.ReadyOpenLoop;
                case 2: return EControllerSimpleState.Configuration;
                case 3: return EControllerSimpleState.Referencing;
                case 4:
                    // Only code 41 is closed loop; 40 and any other 4x code, such as 42, are
                    // reported as open loop.
                    return State == EControllerState.MovingClosedLoop ? EControllerSimpleState.MovingClosedLoop
                                                                      : EControllerSimpleState.MovingOpenLoop;
                case 5: return EControllerSimpleState.ReadyClosedLoop;
                case 6: return EControllerSimpleState.Disabled;
                case 7: return EControllerSimpleState.Jogging;
                case 8: return EControllerSimpleState.Scanning;
                default: return EControllerSimpleState.Unknown;
            }
        }

        /// <summary>
        /// The [Description] text of an enum value, or its name when it has none.
        /// </summary>
        public static string GetEnumDescription(this Enum Value)
        {
            // Combined flags or undefined values have no single matching field: ErrorD1 | ErrorC1
            // gives the name "ErrorD1, ErrorC1" and 42 gives "42", so GetField returns null and
            // that text is returned as it is.
            FieldInfo Field = Value.GetType().GetField(Value.ToString());
            if (Field == null)
                return Value.ToString();
            // A member without a Description attribute falls back to its name.
            DescriptionAttribute Attr = (DescriptionAttribute)Attribute.GetCustomAttribute(Field, typeof(DescriptionAttribute));
            return Attr == null ? Value.ToString() : Attr.Description;
        }
    }
}
