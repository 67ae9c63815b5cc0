/*
 * Pill-shaped on/off switch: a mouse down flips State, and SetState raises OnStateChanged and
 * repaints only when the state really changes. OnPaint draws the bar in the on or off colour,
 * dimmed when disabled, with the knob at the left when off and at the right when on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SuperAgilisGUI
{
	class CtrlToggleButton : Control
	{
		private bool _State;
		public bool State 
		{
			get { return _State; }
			set
			{
				SetState(value);
			} 
		}

		public Color BarColorOn { get; set; }
		public Color BarColorOff { get; set; }
		public Color ButtonColor { get; set; }
		public event EventHandler OnStateChanged;

		public CtrlToggleButton()
		{
			DoubleBuffered = true;

			_State = false;
			BackColor = CYMENEXColors.White;
			BarColorOn = CYMENEXColors.SecondaryBlue;
			BarColorOff = CYMENEXColors.PrimaryBlue;
			ButtonColor = CYMENEXColors.BlueLight;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			SetState(!_State);
			Refresh();
		}

		public void SetState(bool NewState)
		{
			if (NewState != _State)
			{
				_State = NewState;
				if(OnStateChanged != null )
				{
					OnStateChanged(this, new EventArgs());
				}
				Refresh();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics G = e.Graphics;
			G.SmoothingMode = SmoothingMode.AntiAlias;
			G.Clear(BackColor);

			Color Col=BarColorOff;
			if (_State) { Col=BarColorOn;}
			if (!Enabled) { Col = Components.ControlHelpers.GetInactiveBlue(Col); }
			
			Brush B = new SolidBrush(Col);
			// The bar is two circles of diameter Height joined by a rectangle; for a 60 by 20
			// control the circles sit at x 0 and 40 and the rectangle spans x 10 to 50.
			G.FillEllipse(B, new Rectangle(0, 0, ClientRectangle.Height, ClientRectangle.Height));
			G.FillEllipse(B, new Rectangle(ClientRectangle.Width - ClientRectangle.Height, 0, ClientRectangle.Height, ClientRectangle.Height));
			G.FillRectangle(B, new Rectangle(ClientRectangle.Height / 2, 0, ClientRectangle.Width - ClientRectangle.Height, ClientRectangle.Height));

			Brush BtnB = new SolidBrush(ButtonColor);
			Rectangle Btn = new Rectangle(2, 2, ClientRectangle.Height - 4, ClientRectangle.Height - 4);
			if (_State)
			{
				// The 2-pixel-inset knob moves by Width minus Height, e.g. from x 2 to x 42 on a
				// 60-wide control.
				Btn.X += (ClientRectangle.Width - ClientRectangle.Height);
			}
			G.FillEllipse(BtnB, Btn);
			B.Dispose();
			BtnB.Dispose();
		}
	}
}
