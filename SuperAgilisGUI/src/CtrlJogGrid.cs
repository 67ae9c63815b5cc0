/*
 * Four owner-drawn WinForms controls are defined here: a jog grid that turns arrow keys or a mouse
 * drag into signed per-axis speed requests, a flat button that raises its own click on release, a
 * round LED toggled by mouse presses, and a horizontal slider that maps pixel position to a float
 * value with a squared companion value. Each control keeps its state in private fields written by
 * input handlers, then calls Refresh so that OnPaint redraws from that state. Changes are reported
 * through an event or delegate. In the jog grid, speeds are stored without axis reversal, and the
 * reversal sign is applied only when a request is sent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperAgilisGUI.Components;
namespace SuperAgilisGUI
{
	/// This control allow to move along both axis with the keyboard or the mouse.
	internal class CtrlJogGrid : Control
	{
    /// <summary>
    /// Last requested speed per axis in whole grid cells, before reversal. It is compared against
    /// new requests to suppress duplicates, and OnPaint uses it to place the stick.
    /// </summary>
    private int SpeedX;
    private  int SpeedY;
    /// <summary>
    /// Grid origin and size in pixels. They are only set in OnResize, so they stay zero until the
    /// first resize.
    /// </summary>
    private int GridStartX;
		private int GridStartY;
    private int GridWidth;
    private int GridHeight;
    /// <summary>
    /// Reversal flips the sign of the speed sent to OnMoveRequest only; the stick is still drawn at
    /// the unreversed position.
    /// </summary>
    private bool ReversedX;
		private bool ReversedY;
		/// <summary>
		/// Set between a mouse press and its release; OnMouseMove computes speeds only while this
		/// is true.
		/// </summary>
		private bool MouseCatch;
		/// <summary>
		/// Both axes start disabled. Until SetDisableX(false) or SetDisableY(false) is called, key
		/// and mouse input yield zero speed on that axis, and that axis's tick labels are drawn in
		/// the dimmer pen.
		/// </summary>
		private bool DisabledX = true;
    private bool DisabledY = true;
		// ////////////////////////////////////////////////////////////////////
		// Member variables
		// ////////////////////////////////////////////////////////////////////
		#region Public properties
        public int Speed { get; set; }
        /// <summary>
        /// Passed through unchanged as the third argument of every move request.
        /// </summary>
        public int StepSize { get; set; }
		public Color CircleColor { get; set; }	///< Color of the center dot
		#endregion Public properties
		// ////////////////////////////////////////////////////////////////////
		// Public constructor & destructor
		// ////////////////////////////////////////////////////////////////////
		#region Public constructor & destructor
		public CtrlJogGrid()
		{
			// The Selectable style lets the control take focus, which it needs in order to receive
			// the key events handled below.
			SetStyle(ControlStyles.Selectable, true);
			DoubleBuffered = true;
			BackColor = CYMENEXColors.SecondaryBlue;
			CircleColor = CYMENEXColors.Green;

      SpeedX = SpeedY = 0;
		}
		#endregion Public constructor & destructor
		////////////////////////////////////////////////////////////////////
		// Member functions
		////////////////////////////////////////////////////////////////////
		#region Public delegate & event
    public delegate void DelMoveRequest(int SpeedX, int SpeedY, int StepSize);
    /// <summary>
    /// Handlers receive the already reversed speeds. In OnKeyDown and OnMouseMove the new speeds
    /// are stored only inside the null check, so with no subscriber those inputs leave SpeedX and
    /// SpeedY unchanged.
    /// </summary>
    public event DelMoveRequest OnMoveRequest;
		#endregion Public delegate & event
		#region Public methods
		/// Disable either axis.
		public void SetDisableX(bool State)
		{
			DisabledX = State;
			Refresh();
		}
		/// Disable either axis.
		public void SetDisableY(bool State)
		{
			DisabledY = State;
			Refresh();
		}
    /// Invert orientation of X axis.
    public void SetReverseX(bool State)
    {
      this.ReversedX = State;
      Refresh();
    }
    /// Invert orientation of Y axis.
    public void SetReverseY(bool State)
    {
      this.ReversedY = State;
      Refresh();
    }
		#endregion Public methods
		#region Protected methods
		protected override void OnResize(EventArgs e)
		{
      // A 16 px margin on every side leaves room for the tick labels. For example, a 200x200
      // client area gives a 168x168 grid with 21 px cells.
      GridStartX = GridStartY = 16;
			GridWidth = ClientRectangle.Width - GridStartX*2;
			GridHeight = ClientRectangle.Height - GridStartY*2;
			base.OnResize(e);
		}
		/// Catch direction keys
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
      Console.WriteLine("PreviewKeyDown");
			// Marking the arrow keys as input keys stops WinForms from using them for focus
			// navigation, so they reach OnKeyDown.
			switch ( e.KeyCode )
			{
				case Keys.Left:  e.IsInputKey = true; break;
				case Keys.Right: e.IsInputKey = true; break;
				case Keys.Up:    e.IsInputKey = true; break;
				case Keys.Down:  e.IsInputKey = true; break;
			}
		}
		/// Handle keyboard event
		protected override void OnKeyDown(KeyEventArgs e)
		{
      Console.WriteLine("KeyDown");
      // Both requested speeds start at zero, so any non-arrow key stops motion. An arrow key also
      // zeroes the other axis: pressing Left while Up was active requests (-Speed, 0).
      int ReqSpeedX = 0;
			int ReqSpeedY = 0;
      int DirSpeedX = 1;
      if (ReversedX)
        DirSpeedX = -1;
      int DirSpeedY = 1;
      if (ReversedY)
        DirSpeedY = -1;
			switch ( e.KeyCode )
			{
				case Keys.Left:
					if (!DisabledX)
						ReqSpeedX = -Speed;
					break;
				case Keys.Right:
					if (!DisabledX)
            ReqSpeedX = Speed;
					break;
				case Keys.Up:
					// Up is positive Y, which matches the upward-positive Y of MousePosToGridPos
					// and the labels drawn in OnPaint.
					if (!DisabledY)
            ReqSpeedY = Speed;
          break;
				case Keys.Down:
					if (!DisabledY)
						ReqSpeedY = -Speed;
          break;
			}
			if (OnMoveRequest != null)
			{
				// Auto-repeated key downs produce the same request and are filtered out here.
				// Example: with Speed 2 and ReversedX set, Left stores SpeedX = -2 and reports +2.
				if (ReqSpeedX != SpeedX || ReqSpeedY != SpeedY)
				{
					SpeedX = ReqSpeedX;
          SpeedY = ReqSpeedY;
          OnMoveRequest(SpeedX*DirSpeedX, SpeedY*DirSpeedY, StepSize);
          Console.WriteLine("Key Move Request : " + (SpeedX * DirSpeedX).ToString() + ", " + (SpeedY * DirSpeedY).ToString());
					Focus();
					Refresh();
				}
			}
		}
		/// Stop on last key released
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Releasing an arrow key zeroes only its own axis, and other keys leave both speeds
			// unchanged. A request is then sent whenever a handler is attached.
			switch( e.KeyCode )
			{
				case Keys.Left:  SpeedX = 0; break;
				case Keys.Right: SpeedX = 0; break;
				case Keys.Up:    SpeedY = 0; break;
				case Keys.Down:  SpeedY = 0; break;
			}
			if (OnMoveRequest != null)
			{
				Console.WriteLine("Move Request");
				// The remaining speeds get the same reversal factors as in OnKeyDown. The release
				// event fires even if the speed was already zero.
				OnMoveRequest(ReversedX ? -SpeedX : SpeedX, ReversedY ? -SpeedY : SpeedY, StepSize);
				Focus();
				Refresh();
			}
		}
		/// Catch mouse event to start speed request
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Taking focus on a press lets later arrow keys reach this control.
			Focus();
			MouseCatch = true;
		}
		/// Stop on mouse up event
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			MouseCatch = false;
			// Release stops both axes and sends a (0, 0) request whenever a handler is attached,
			// even if the stick was already stopped.
			SpeedX = SpeedY = 0;
			if (OnMoveRequest != null)
			{
        OnMoveRequest(0, 0, StepSize);
			}
			Refresh();
		}
		/// Update speed request from mouse postion
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if ( MouseCatch )
			{
			  var DirSpeedX = 1;
        if (ReversedX)
          DirSpeedX = -1;
        var DirSpeedY = 1;
        if (ReversedY)
          DirSpeedY = -1;
        var NewSpeedX = 0;
        var NewSpeedY = 0;
        // Pos is the mouse offset from the grid centre in whole cells, with Y positive upward.
        Point Pos = MousePosToGridPos(new Point( e.X, e.Y ) );
        if( !DisabledX ) NewSpeedX = Pos.X;
        if( !DisabledY ) NewSpeedY = Pos.Y;
        // The grid spans four cells either side of centre, so dragging beyond its edge saturates
        // at ±4.
        NewSpeedX = Math.Min(Math.Max(NewSpeedX, -4), 4);
        NewSpeedY = Math.Min(Math.Max(NewSpeedY, -4), 4);
				if ( OnMoveRequest != null )
				{
          // Only a change of cell sends a request, so moving within one cell sends nothing.
          if( NewSpeedX != SpeedX || NewSpeedY != SpeedY )
					{
            SpeedX = NewSpeedX;
						SpeedY = NewSpeedY;
						OnMoveRequest(SpeedX*DirSpeedX, SpeedY*DirSpeedY, StepSize);
						Console.WriteLine("Key Move Request : " + (SpeedX*DirSpeedX).ToString() + ", " + (SpeedY*DirSpeedY).ToString());

						Focus();
						Refresh();
					}
				}
			}

		}
		#endregion Protected methods
		#region Private methods
		/// <summary>
		/// Converts a pixel position to cells from the grid centre. Integer division truncates
		/// toward zero, so the zero band is about two cells wide. Example: with a 168 px grid, dx =
		/// 21 and the centre is at x = 100; x = 130 gives 30/21 = 1, while x = 80 gives -20/21 = 0.
		/// </summary>
		private Point MousePosToGridPos(Point MousePos)
		{
			var dx = (int)(GridWidth / 8f);
      var dy = (int)(GridHeight / 8f);
      return new Point(
					(MousePos.X - GridStartX - GridWidth / 2) / dx,
					 - (MousePos.Y - GridStartY - GridHeight / 2) / dy);
		}
		/// Draw stick
		private void DrawStick( Graphics Gr, int Cx, int Cy )
		{
			// The translation and the three rotations below stay applied to Gr after this returns,
			// which is why OnPaint calls DrawStick last.
			Gr.TranslateTransform(Cx, Cy);
			Brush N_Brush = new SolidBrush(CircleColor);
			var GrPath = new GraphicsPath();
			var GrPathBack = new GraphicsPath();
			// The outer ring diameter is 1.5 cells and the inner hole is 70% of that; excluding
			// the hole from the disk leaves a ring. With a 168 px grid: Dia1 = 31, Rad1 = 15, Dia2
			// = 21, Rad2 = 10.
			var Dia1 = (int)(GridWidth * 1.5 / 8);
			var Rad1 = Dia1 / 2;
			GrPath.AddEllipse(new Rectangle(-Rad1, -Rad1, Dia1, Dia1));
			var Dia2 = (int)(Dia1 * 0.7);
			var Rad2 = Dia2 / 2;
			GrPathBack.AddEllipse(new Rectangle(-Rad2, -Rad2, Dia2, Dia2));
			Region R = new Region(GrPath);
			R.Exclude(GrPathBack);
			Gr.FillRegion(N_Brush, R);
			var CrossPath = new GraphicsPath();
			// Two segments form an upward chevron near the top of the ring, with its apex at -Rad1
			// + 2. Drawing it, then rotating 90 degrees and drawing again three times, gives four
			// arrows, one per direction.
			CrossPath.AddLine(-12, -Rad1 + 10, 0, -Rad1 + 2);
			CrossPath.AddLine(0, -Rad1 + 2, 12, -Rad1 + 10);
			var CrossPen = new Pen(Color.Black, 2);
			Gr.DrawPath(CrossPen, CrossPath);
			Gr.RotateTransform(90.0f);
			Gr.DrawPath(CrossPen, CrossPath);
			Gr.RotateTransform(90.0f);
			Gr.DrawPath(CrossPen, CrossPath);
			Gr.RotateTransform(90.0f);
			Gr.DrawPath(CrossPen, CrossPath);
			N_Brush.Dispose();
			GrPath.Dispose();
			GrPathBack.Dispose();
			R.Dispose();
			CrossPath.Dispose();
			CrossPen.Dispose();
		}
		#endregion Private methods
		// ////////////////////////////////////////////////////////////////////
		// Graphic functions
		// ////////////////////////////////////////////////////////////////////
		#region Graphic functions
		/// Main drawing function
		protected override void OnPaint(PaintEventArgs e)
		{
			var Gr = e.Graphics;
			Gr.SmoothingMode = SmoothingMode.AntiAlias;
			Gr.Clear(BackColor);
      var Pen2 = new Pen(Color.FromArgb(64, Color.White));
      var Pen1 = new Pen(Color.FromArgb(128, Color.White));
			// Draw panel
			var LineWidth = (float)(GridWidth) / 8;
			var LineHeight = (float)(GridHeight) / 8;
			for( var i = 0; i < 9; i++ )
			{
				// Nine vertical lines bound eight columns, labelled -4 to 4 from left to right
				// under the bottom edge.
				var From = new Point((int)(i*LineWidth)+GridStartX, GridStartY);
				var To = new Point(From.X, GridStartY+GridHeight);
        Gr.DrawLine(Pen1, From, To);
        // Tick
        using (Brush TickBrush = DisabledX ? Pen2.Brush : Pen1.Brush)
          Gr.DrawString((i-4).ToString(), Font, TickBrush, To.X - 6, To.Y + 1);
			}
			for( var i = 0; i < 9; i++ )
			{
				// Nine horizontal lines bound eight rows, labelled from 4 at the top down to -4 at
				// the bottom.
				var From = new Point(GridStartX, (int)(i*LineHeight)+GridStartY);
				var To = new Point(From.X+GridWidth, From.Y);
        Gr.DrawLine(Pen1, From, To);
        // Tick
        using (Brush TickBrush = DisabledY ? Pen2.Brush : Pen1.Brush)
          Gr.DrawString((8-i-4).ToString(), Font, TickBrush, From.X-14, From.Y-6);
			}
			// Draw Stick
      var CenterX = (int)(LineWidth * SpeedX);
			var CenterY = (int)(LineHeight * -SpeedY);
			DrawStick(Gr, CenterX+GridWidth/2+GridStartX, CenterY+GridHeight/2+GridStartY);
			Pen1.Dispose();
			Pen2.Dispose();
		}
		#endregion Graphic functions
	}
  /// <summary>Modern looking flat button</summary>
  internal class CtrlRoundButton : Control
	{
		// ////////////////////////////////////////////////////////////////////
		// Member variables
		// ////////////////////////////////////////////////////////////////////
		#region Public properties
		/// Border color
		public Color BorderColor { get; set; }
		#endregion Public properties
		#region Public events
		/// <summary>
		/// This event hides Control.Click and is raised on a mouse release over the button.
		/// </summary>
		public event EventHandler Click;
		#endregion Public events
		#region Private variables
		/// <summary>
		/// Hover and press flags read by OnPaint to choose the fill shade.
		/// </summary>
		private bool MouseOver;
		private bool Pressed;
		#endregion Private variables
		// ////////////////////////////////////////////////////////////////////
		// Public constructor & destructor
		// ////////////////////////////////////////////////////////////////////
		#region Public constructor & destructor
		public CtrlRoundButton()
		{
			BackColor = CYMENEXColors.SecondaryBlue;
			BorderColor = Color.DarkGray;
			ForeColor = Color.White;
		}
		#endregion Public constructor & destructor
		// ////////////////////////////////////////////////////////////////////
		// Member functions
		// ////////////////////////////////////////////////////////////////////
		#region Protected methods
		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			Refresh();
		}

		protected override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );
			MouseOver = true;
			Refresh();
		}
		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			MouseOver = false;
			Refresh();
		}
		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			Pressed = true;
			Refresh();
		}
		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			Pressed = false;
			// Click fires only if the release point is inside the control, so dragging off before
			// releasing cancels it. Pressed is cleared either way.
			if (Click != null && ClientRectangle.Contains(e.Location))
			{
				Click(this, new EventArgs());
			}
			Refresh();
		}
		#endregion Protected methods
		// ////////////////////////////////////////////////////////////////////
		// Graphic functions
		// ////////////////////////////////////////////////////////////////////
		#region Graphic functions
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			var Gr = e.Graphics;
			Gr.SmoothingMode = SmoothingMode.AntiAlias;
			Gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			// Clearing with the system control colour makes the corners outside the rounded fill
			// show that colour rather than BackColor.
			Gr.Clear( SystemColors.Control );
			// Compute colors
			Color PenColor = BorderColor;
			Color BrushColor = BackColor;
			if ( Pressed )
			{
				// Pressed darkens the fill's luminosity by 20% and hover brightens it by 20%.
				// Pressed takes precedence over hover, and the disabled colour below overrides
				// both.
				var Hsl = new HSLColor( BrushColor );
				Hsl.Luminosity *= 0.8;
				BrushColor = Hsl;
			}
			else if ( MouseOver )
			{
				var Hsl = new HSLColor( BrushColor );
        Hsl.Luminosity *= 1.2;
				BrushColor = Hsl;
			}
			if (!Enabled)
			{
				BrushColor = BackColor.GetInactiveBlue();
			}
			// Make drawing objects
			Pen Pen = new Pen( PenColor );
			Brush Brush = new SolidBrush( BrushColor );
			Brush Fnt = new SolidBrush( ForeColor );
			// Draw
			Gr.FillRoundedRectangle( Brush, ClientRectangle, 2 );
			var Sf = new StringFormat();
			Sf.LineAlignment = StringAlignment.Center;
			Sf.Alignment = StringAlignment.Center;
			Gr.DrawString(Text, Font, Fnt, ClientRectangle, Sf);
      Gr.DrawRoundedRectangle( Pen, ClientRectangle, 2 );
			Pen.Dispose();
			Brush.Dispose();
			Fnt.Dispose();
			Sf.Dispose();
		}
		#endregion Graphic functions
	}
  /// <summary>Round LED like widget</summary>
  internal class CtrlRoundLed : Control
	{
		// ////////////////////////////////////////////////////////////////////
		// Member variables
		// ////////////////////////////////////////////////////////////////////
		#region Public properties
		/// Current LED state
		public bool LedState { get { return _LedState; } set
			{
				// Routing the setter through ChangeState means the event and repaint happen only
				// when the state actually changes.
				ChangeState(value);
			} }
		/// State on color
		public Color OnColor { get; set; }
		/// State off color
		public Color OffColor { get; set; }
		#endregion Public properties
		#region Private member variables
		private bool _LedState;
		#endregion Private member variables
		// ////////////////////////////////////////////////////////////////////
		// Public constructor
		// ////////////////////////////////////////////////////////////////////
		#region Public constructor
		public CtrlRoundLed()
		{
			DoubleBuffered = true;
			_LedState = false;
			OnColor = CYMENEXColors.Green;
			OffColor = Color.Gray;
		}
		#endregion Public constructor
		// ////////////////////////////////////////////////////////////////////
		// Public events
		// ////////////////////////////////////////////////////////////////////
		#region Public events
		public event EventHandler OnStateChanged;
		#endregion Public events
		#region Private methods
		/// <summary>Called when the mouse is pressed</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Each mouse press toggles the LED and raises OnStateChanged through ChangeState.
			ChangeState(!_LedState);
			Refresh();
		}
		/// <summary>
		/// Compares against the current state first, so setting the same value raises no event.
		/// </summary>
		private void ChangeState( bool NewState )
		{
			if ( NewState != _LedState )
			{
				_LedState = NewState;
				if ( OnStateChanged != null )
				{
					OnStateChanged(this, new EventArgs());
				}
				Refresh();
			}
		}
		#endregion Private methods
		// ////////////////////////////////////////////////////////////////////
		// Graphic functions
		// ////////////////////////////////////////////////////////////////////
		#region Graphic functions
		protected override void OnPaint( PaintEventArgs Evt )
		{
			base.OnPaint( Evt );
			Graphics Gr = Evt.Graphics;
      Gr.SmoothingMode = SmoothingMode.AntiAlias;
			var MinWidth = Math.Min(ClientSize.Width, ClientSize.Height);
			
			// Gives an even diameter 4 px below the smaller side, drawn at a 1 px offset. Example:
			// a 25x30 control gives MinWidth 25, then 25/2 = 12, then (12 - 2) * 2 = 20.
			var Diameter = ((MinWidth/2)-2)*2;
			// Fill
			Brush Fill;
			if (_LedState)
			{
				Fill = new SolidBrush(OnColor);
			}
			else
			{
				Fill = new SolidBrush(OffColor);
			}
			Gr.FillEllipse(Fill, 1, 1, Diameter, Diameter);
			Fill.Dispose();
		}
		#endregion Graphic methods
	}
  internal class CtrlSlider : Control
	{
    /// <summary>
    /// Selects whether the label shows Value or SkewedVal.
    /// </summary>
    public enum EValueStyle
    {
      Normal,
      Skewed
    }
		public delegate void DelValueChange(object sender, float Value);
		// ////////////////////////////////////////////////////////////////////
		// Member variables
		// ////////////////////////////////////////////////////////////////////
		#region Public properties
		/// Bar Color
		public Color BarColor { get; set; }
		/// Border Color
		public Color BorderColor { get; set; }
		/// Range Text to Display
		public bool ShowValue { get; set; }
    public EValueStyle ValueStyle { get; set; }

		public float Value
		{
			get
			{
				return _Value;
			}
			set
			{
				SetValue(value);
			}
		}

    /// <summary>
    /// Recomputed only inside SetValue. Changing MinValue or MaxValue does not update it, or Value,
    /// until the next SetValue.
    /// </summary>
    public float SkewedVal
    {
      get
      {
        return _SkewedVal;
      }
    }

		public float MinValue
		{
			get
			{
				return _MinValue;
			}
			set
			{
				SetMinValue(value);
			}
		}

		public float MaxValue
		{
			get
			{
				return _MaxValue;
			}
			set
			{
				SetMaxValue(value);
			}
		}

		#endregion Public properties
		#region Private member variables
		private float _Value;
    private float _SkewedVal;
		private float _MinValue;
		private float _MaxValue;
		/// <summary>
		/// Value units per pixel, i.e. (MaxValue - MinValue) / width. It is used in both
		/// directions: from mouse position to value, and from value to bar width.
		/// </summary>
		private float ScreenRatio;
		private bool MousePressed;
		#endregion private member variables
		#region Public events
		[System.ComponentModel.Browsable(true)]
		public event DelValueChange OnValueChanged;
		#endregion Public events
		// ////////////////////////////////////////////////////////////////////
		// Public constructor
		// ////////////////////////////////////////////////////////////////////
		#region Public Constructor
		public CtrlSlider()
		{
			DoubleBuffered = true;
			BackColor = SystemColors.Control;
			BorderColor = CYMENEXColors.BlueLight;
			BarColor = CYMENEXColors.SecondaryBlue;
			ScreenRatio = 1.0f;
			// These go through the property setters, which recompute ScreenRatio from the
			// control's width at this point. Value is left at 0 without calling SetValue.
			MinValue = 0.0f;
			MaxValue = 3.0f;
			ShowValue = false;
		}
		#endregion Public constructor
		// ////////////////////////////////////////////////////////////////////
		// Mouse handling
		// ////////////////////////////////////////////////////////////////////
		#region Mouse handling
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			MousePressed = true;
			// A press sets the value at once; while the button stays down, OnMouseMove keeps
			// tracking.
			SetValueFromPos(e);
		}
		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			MousePressed = false;
		}
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			if ( MousePressed )
			{
				SetValueFromPos(e);
			}
		}
		private void SetValueFromPos( MouseEventArgs e )
		{
			// X is clamped to 0..Width, then scaled and offset by the minimum. Example: width 300
			// and range 0..3 give a ratio of 0.01, so x = 150 yields 1.5. Dragging past either
			// edge pins the value to an end.
			var NewValue = (Math.Max(Math.Min(e.X, ClientSize.Width), 0)) * ScreenRatio + _MinValue;
			SetValue(NewValue);
		}
		#endregion Mouse handling
		// ////////////////////////////////////////////////////////////////////
		// Value handling
		// ////////////////////////////////////////////////////////////////////
		#region Value handling
		/// Set the value
    public void SetValue(float NewValue, bool WithEvent = true )
		{
      // Clamping swaps its bounds when MinValue exceeds MaxValue, so an inverted range still
      // limits the value.
      if (_MinValue < _MaxValue)
      {
        _Value = Math.Min(Math.Max(NewValue, _MinValue), _MaxValue);
      }
      else
      {
        _Value = Math.Min(Math.Max(NewValue, _MaxValue), _MinValue);
      }

      float range = _MaxValue - _MinValue;
      // The offset from the minimum is normalised by the range and squared, so the skewed value
      // also runs from MinValue to MaxValue. For range 0 to 3 and Value 1.5, normVal = 0.5 and the
      // skewed value = 0.75. An equal minimum and maximum divides by zero.
      float normVal = (_Value - _MinValue) / range;
      float skewAmt = _MinValue + normVal * normVal * range;
      
      _SkewedVal = skewAmt;


      if (_MinValue < _MaxValue)
      {
        // Re-clamps the skewed value to the same bounds as Value.
        _SkewedVal = Math.Min(Math.Max(_SkewedVal, _MinValue), _MaxValue);
      }
      else
      {
        _SkewedVal = Math.Min(Math.Max(_SkewedVal, _MaxValue), _MinValue);
      }

      Console.WriteLine(_Value.ToString() + " : " + _SkewedVal.ToString());
			// WithEvent = false lets callers set the value silently. The event carries Value, not
			// SkewedVal.
			if ( WithEvent && OnValueChanged != null )
			{
				OnValueChanged(this, _Value);
			}
			Refresh();
		}
		private void SetMinValue( float Val )
		{
			// Setting a bound does not re-clamp the current value; only ScreenRatio is updated.
			_MinValue = Val;
			RecomputeRatio();
		}
		private void SetMaxValue( float Val )
		{
			_MaxValue = Val;
			RecomputeRatio();
		}
		#endregion Value handling
		#region Graphic functions
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RecomputeRatio();
		}
		private void RecomputeRatio()
		{
			var Delta = _MaxValue - _MinValue;
			ScreenRatio = Delta / ClientSize.Width;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var Gr = e.Graphics;
			Gr.SmoothingMode = SmoothingMode.AntiAlias;
      {
        var Color = BackColor;
        if (!Enabled)
        {
          Color = BackColor.GetInactiveGrey();
        }
        Gr.Clear(Color);
      }
			// Inverse of SetValueFromPos. Example: value 1.5 with ratio 0.01 gives a 150 px bar.
			var BarWidth = (int)((Value - _MinValue) / ScreenRatio);
      {
        var Color = BarColor;
        if (!Enabled)
        {
          Color = BarColor.GetInactiveBlue();
        }
        var Brush = new SolidBrush(Color);
        var Rect = ClientRectangle;
        Rect.Width = BarWidth;
        Gr.FillRoundedRectangle(Brush, Rect, 3);
        Brush.Dispose();
      }
			// Border
			var BorderPen = new Pen( BorderColor );
			var RectB = ClientRectangle;
			// Shrinking by 1 px keeps the right and bottom border strokes inside the client area.
			RectB.Width = RectB.Width - 1;
			RectB.Height = RectB.Height - 1;
			Gr.DrawRoundedRectangle(BorderPen, RectB, 3);
			BorderPen.Dispose();
			// Text

			if (Text.Length > 0)
			{
				var Text0 = Text + ": ";
        if (ValueStyle == EValueStyle.Normal)
        {
          Text0 += ((int)_Value).ToString();
        }
        else
        {
          Text0 += ((int)_SkewedVal).ToString();
        }
				var Sf = new StringFormat();
				Sf.Alignment = StringAlignment.Center;
				Sf.LineAlignment = StringAlignment.Center;
				using (Brush TextBrush = new SolidBrush(ForeColor))
					Gr.DrawString(Text0, Font, TextBrush, new RectangleF(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height), Sf);
				Sf.Dispose();
			}
		}
		#endregion Graphic functions
	}
}
