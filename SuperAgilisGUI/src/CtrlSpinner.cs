/*
 * Numeric up/down control made of a text box and two arrow buttons stacked in a 13-pixel column on
 * its right edge. Setting Value writes the number into the box, formatted as "F" plus Digits. Each
 * text change is parsed back into the value, so the stored value ends up rounded to Digits
 * decimals. The arrow buttons step by Increment on mouse down, and only when the result stays
 * within MinValue and MaxValue.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Pelrevan.SuperAGILIS.CommandInterface;

namespace SuperAgilisGUI
{
	class CtrlSpinner : Control
	{
		private CtrlTextBox Edt;
		private CtrlArrowButton BtnUp;
		private CtrlArrowButton BtnDown;

		private double _Value;

		public double Value
		{ 
			get { return _Value; }
			set { SetValue(value); }
		}

		public double MinValue { get; set; }
		public double MaxValue { get; set; }
		public double Increment { get; set; }

		private int _Digits;
		public int Digits
		{
			get { return _Digits; }
			set 
			{
				_Digits = value;
				MakeFormatString();
			}
		}

		private String FormatString;

		public string Text { get
		{
			return Edt.Text;
		} 
		set
		{
			Edt.Text = value; 
		}}
		
		public CtrlSpinner()
		{
			Edt = new CtrlTextBox();
			Edt.AutoSize = false;
			Edt.TextAlign = HorizontalAlignment.Center;

			BtnUp = new CtrlArrowButton();
			BtnUp.ArrowDirection = EArrowDirection.Up;
			BtnUp.CornerRounding = 0;
			BtnUp.DrawBorder = false;
			BtnUp.MouseDown += BtnUp_MouseDown;

			BtnDown = new CtrlArrowButton();
			BtnDown.ArrowDirection = EArrowDirection.Down;
			BtnDown.CornerRounding = 0;
			BtnDown.DrawBorder = false;
			BtnDown.MouseDown += BtnDown_MouseDown;

			// These run before TextChanged is subscribed, so nothing is parsed back; setting
			// Digits then reformats zero, replacing "0.0" with "0.000000".
			Text = "0.0";
			MinValue = 0d;
			MaxValue = 1d;
			Increment = 0.1;
			Digits = 6;

			Controls.Add(Edt);
			Controls.Add(BtnUp);
			Controls.Add(BtnDown);

			Edt.TextChanged += Edt_TextChanged;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Edt.Size = new Size(ClientSize.Width - 13, ClientSize.Height);
			// With a client height of 21 each button is 10 high and the lower one starts at y 10,
			// so the bottom pixel row is left uncovered.
			BtnUp.Size = new Size(13, ClientSize.Height / 2);
			BtnUp.Location = new Point(ClientSize.Width - 13, 0);
			BtnDown.Size = new Size(13, ClientSize.Height / 2);
			BtnDown.Location = new Point(ClientSize.Width - 13, ClientSize.Height/2);
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
 			base.OnBackColorChanged(e);
			BtnUp.BackColor = BtnDown.BackColor = Edt.BackColor = BackColor;
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			BtnUp.ForeColor = BtnDown.ForeColor = Edt.ForeColor = ForeColor;
		}

		private void MakeFormatString()
		{
			FormatString = "F" + _Digits.ToString();
			Edt.Text = Value.ToString(FormatString);
		}

		private void SetValue(double NewValue)
		{
			_Value = NewValue;
			Edt.Text = _Value.ToString(FormatString);
		}

		private void Edt_TextChanged(Object sender, EventArgs e)
		{
			double res;
			// The formatted text written by SetValue comes back through here; with six digits, 0.1
			// + 0.2 is written as "0.300000" and read back as 0.3.
			if (Double.TryParse(Edt.Text, out res))
			{
				_Value = res;
			}
			else
			{
				//Special case where the user input is a single minus sign
				if (Edt.Text.Length == 1 && Edt.Text[0]=='-')
				{
					// Value holds zero while the lone minus stays in the box for further typing.
					_Value = 0.0;
				}
				else
				{
					// Other unparseable text, including an empty box, is replaced by the current
					// value, which fires TextChanged again with parseable text.
					Edt.Text = Value.ToString(FormatString);
				}
			}
		}

		private void BtnDown_MouseDown(Object sender, EventArgs e)
		{
			// A step that would cross a bound is refused, not clamped: Value 0.05 with Increment
			// 0.1 and MinValue 0 stays at 0.05.
			if (Value-Increment >= MinValue)
			{
				Value -= Increment;
				Edt.Text = _Value.ToString(FormatString);
			}
			Refresh();
		}

		private void BtnUp_MouseDown(Object sender, EventArgs e)
		{
			if (Value + Increment <= MaxValue)
			{
				Value += Increment;
				Edt.Text = _Value.ToString(FormatString);
			}
			Refresh();
		}
	}
}
