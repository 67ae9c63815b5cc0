/*
 * Shows a two-axis stage as a zoomable grid in space units, with a cross at the current position
 * and optional limit lines. The visible window is kept in Min and Max fields. RecomputeRatio
 * derives units per pixel from that window, and SpaceToScreen and ScreenToSpace convert through
 * those ratios, flipping Y against RenderHeight. Callers push the position, limits and axis flags
 * through the Set methods. The control never moves the cross itself: it raises OnMoveRequestMouse
 * during left drags, OnRequestGoto on right click, and OnScaleChange from painting when the grid
 * step changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace SuperAgilisGUI
{
    /// <summary>
    /// Zoomable X/Y grid in stage units: the wheel zooms, left drag requests moves clamped to the
    /// travel limits, right click requests a goto.
    /// </summary>
    class CtrlGridControl : Control
    {
        Color GridColor;
        Color PointColor;

        /// <summary>
        /// Current position in space units; it changes only through SetCurX and SetCurY and is
        /// drawn as the cross.
        /// </summary>
        double CurX;
        double CurY;
        /// <summary>
        /// Visible window in space units: MinX to MaxX is mapped onto the width and MinY to MaxY
        /// onto the height.
        /// </summary>
        double MinX;
        double MaxX;
        double MinY;
        double MaxY;

        /// <summary>
        /// Window extents and units-per-pixel ratios, all derived by RecomputeRatio from the Min
        /// and Max fields and the client size.
        /// </summary>
        double RangeX;
        double RangeY;
        double RatioX;
        double RatioY;
        /// <summary>
        /// Y grows upward in space coordinates, so screen Y is flipped against this height.
        /// </summary>
        double RenderHeight;

        /// <summary>
        /// Last mouse position seen, so the tooltip is rebuilt only when the pointer actually
        /// moves.
        /// </summary>
        int LastX;
        int LastY;

        /// <summary>
        /// Travel limits in space units. Drag requests are clamped into them, and when ShowEORX or
        /// ShowEORY is set they are drawn as lines. They stay 0 until SetEorX or SetEorY is called,
        /// so until then every drag request on that axis is clamped to 0.
        /// </summary>
        double EorMinX;
        double EorMaxX;
        double EorMinY;
        double EorMaxY;

        public bool ShowEORX { get; set;}
        public bool ShowEORY { get; set;}

        /// <summary>
        /// On a disabled axis, drags keep the current coordinate and labels use the dimmer pen.
        /// </summary>
        bool DisabledX;
        bool DisabledY;

        /// <summary>
        /// Affects only grid stepping and label placement in RenderGrid; the coordinate mapping and
        /// the cross are unchanged.
        /// </summary>
        bool ReversedX;
        bool ReversedY;

        ToolTip TTip = new ToolTip();

        /// <summary>
        /// Raised with the clamped target on every mouse move during a left drag.
        /// </summary>
        public delegate void DelMoveRequest(double PosX, double PosY);
        public event DelMoveRequest OnMoveRequestMouse;
        public delegate void DelScaleChange(double Scale);
        public event DelScaleChange OnScaleChange;
        public event EventHandler OnRequestGoto;
        /// <summary>
        /// Last grid step reported through OnScaleChange; it starts at 0, so the first paint always
        /// reports.
        /// </summary>
        double CurrentScale;

	    /// <summary>
	    /// True from a press to its release on this control; drags act only while it is set.
	    /// </summary>
	    bool MouseCatch;

        int _Digits;
        public int Digits
        {
            get
            {
                return _Digits;
            }
            set
            {
                _Digits = value;
                MakeFormatString();
            }
        }
        String FormatString;

        //------------------------------------------------------------------------------------
        public CtrlGridControl()
        {
            // Being selectable lets OnMouseDown take focus, which is how wheel messages reach
            // OnMouseWheel.
            SetStyle(ControlStyles.Selectable, true);
            DoubleBuffered = true;
            BackColor = CYMENEXColors.SecondaryBlue;
            GridColor = Color.LightGray;
            PointColor = CYMENEXColors.DarkGreyHeader;
            // Both axes start disabled, so drags keep the current coordinates until enabled.
            DisabledX = DisabledY = true;
            RatioX = RatioY = 1;
            RangeX = RangeY = 1;
            MinX = MinY = 0;
            MaxX = MaxY = 64;
            CurX = CurY = 0;
            this.Digits = 6;
            this.ShowEORX = ShowEORY = false;
            ReversedX = ReversedY = false;
            // The window starts at 0 to 64 on each axis; Recenter then moves it to -32 to 32
            // around the origin, using the 64 range computed here.
            RecomputeRatio();
            Recenter();
        }

        //------------------------------------------------------------------------------------
        void MakeFormatString()
        {
            FormatString = "F" + _Digits.ToString();
        }

        //------------------------------------------------------------------------------------
        void RecomputeRatio()
        {
            RangeX = MaxX - MinX;
            RangeY = MaxY - MinY;
            // Units per pixel; 64 units over 640 px gives 0.1. A zero ratio falls back to 1 to
            // keep the conversions finite.
            RatioX = RangeX / ClientSize.Width;
            RatioY = RangeY / ClientSize.Height;
            if (RatioX == 0)
                RatioX = 1;
            if (RatioY == 0)
                RatioY = 1;
        }
        //------------------------------------------------------------------------------------
        public void SetReversedX(bool State)
        {
            // The reversal setters repaint synchronously, unlike the position setters.
            ReversedX = State;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void SetReversedY(bool State)
        {
            ReversedY = State;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void SetMinMaxX(double _MinX, double _MaxX)
        {
        }
        //------------------------------------------------------------------------------------
        public void SetMinMaxY(double _MinY, double _MaxY)
        {
        }
        //------------------------------------------------------------------------------------
        public void SetEorX(double _MinX, double _MaxX)
        {
            EorMinX = _MinX;
            EorMaxX = _MaxX;
            // Limits do not affect the ratio; this recompute only keeps it in step with the
            // current range.
            RecomputeRatio();
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void SetEorY(double _MinY, double _MaxY)
        {
            EorMinY = _MinY;
            EorMaxY = _MaxY;
            RecomputeRatio();
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void SetDisableX(bool State)
        {
            DisabledX = State;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void SetDisableY(bool State)
        {
            DisabledY = State;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void SetCurX(double NewCurX)
        {
            this.CurX = NewCurX;
            // Invalidate instead of Refresh so frequent position updates coalesce into one paint.
            this.Invalidate();
        }
        //------------------------------------------------------------------------------------
        public void SetCurY(double NewCurY)
        {
            this.CurY = NewCurY;
            this.Invalidate();
        }

        //------------------------------------------------------------------------------------
        public void Recenter()
        {
            // Keeps the current zoom and centres the view on the current position.
            double HalfRangeX = RangeX * 0.5;
            double HalfRangeY = RangeY * 0.5;

            // Example: a range of 10 with CurX at 3 gives a window from -2 to 8.
            MinX = CurX - HalfRangeX;
            MaxX = CurX + HalfRangeX;
            MinY = CurY - HalfRangeY;
            MaxY = CurY + HalfRangeY;
        }

        //------------------------------------------------------------------------------------
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // RenderHeight is updated only on resize, and the Y flip in both conversions uses it.
            RenderHeight = ClientRectangle.Height;
            RecomputeRatio();
        }

        //------------------------------------------------------------------------------------
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // One standard wheel notch (120) gives a ScaleFactor of 0.06, widening each side by 6%
            // of the range; turning the other way narrows it.
            double Delta = e.Delta * 0.01f;
            double Zoom = 0.1f;
            double ScaleFactor = Delta * Zoom * 0.5f;

            // Both sides of each axis grow by the same amount. Example: a range of 10 becomes 11.2
            // after one forward notch.
            double DeltaXNeg = ScaleFactor * (RangeX);
            double DeltaXPos = ScaleFactor * (RangeX);
            double DeltaYNeg = ScaleFactor * (RangeY);
            double DeltaYPos = ScaleFactor * (RangeY);

            double NewMinX = MinX - DeltaXNeg;
            double NewMaxX = MaxX + DeltaXPos;
            double NewMinY = MinY - DeltaYNeg;
            double NewMaxY = MaxY + DeltaYPos;

            // Abs keeps the span positive even if the window has inverted during zooming in.
            Double ResultX = Math.Abs(NewMaxX - NewMinX);
            Double ResultY = Math.Abs(NewMaxY - NewMinY);

            // Zoom is refused when either span would leave the 1e-6 to 100 unit window, keeping
            // grid steps and labels sane.
            if (!(ResultX > 0.000001 && ResultX < 100))
                return;
            if (!(ResultY > 0.000001 && ResultY < 100))
                return;

            Console.WriteLine("AbsRange : " + ResultX.ToString("F8") + " / " + ResultY.ToString("F8"));

            MinX = NewMinX;
            MaxX = NewMaxX;
            MinY = NewMinY;
            MaxY = NewMaxY;
            // The ratio must be recomputed before Recenter, because Recenter reads the new RangeX
            // and RangeY.
            RecomputeRatio();
            // Zooming always recentres on the current position rather than the mouse.
            Recenter();
            Refresh();
        }
        //------------------------------------------------------------------------------------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            MouseCatch = true;
            LastX = e.X;
            LastY = e.Y;
            // A right press also sets MouseCatch, but drag requests need the left button, so a
            // right drag only asks for a goto.
            if ((e.Button == MouseButtons.Right) && OnRequestGoto != null)
                OnRequestGoto(this, null);
        }
        //------------------------------------------------------------------------------------
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseCatch = false;
        }
        //------------------------------------------------------------------------------------
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Show tooltip with coordinates.
            if (LastX != e.X || LastY != e.Y)
            {
                // The tooltip shows the space coordinates under the pointer, using the same Digits
                // formatting as the grid labels.
                PointF PosInAppUnit = ScreenToSpace(e.X, e.Y);
                TTip.SetToolTip(this, "X: " + PosInAppUnit.X.ToString(FormatString) + " Y: " + PosInAppUnit.Y.ToString(FormatString));
                LastX = e.X;
                LastY = e.Y;
                Console.WriteLine("X: " + PosInAppUnit.X.ToString());
            }

            if (MouseCatch == true)
            {
                if (e.Button == MouseButtons.Left)
                {
                    PointF MouseInAppUnit = ScreenToSpace(e.X, e.Y);
                    double MousePosX = MouseInAppUnit.X;
                    double MousePosY = MouseInAppUnit.Y;

                    int XCenter = ClientRectangle.Width / 2;
                    int YCenter = ClientRectangle.Height / 2;

                    // Compute speed.
                    int SpeedX = (Math.Abs((e.X - XCenter)/((XCenter / 4)+2))) +1;
                    int SpeedY = (Math.Abs((e.Y - YCenter)/((YCenter / 4)+2))) +1;
                    if (DisabledX)
                        MousePosX = CurX;
                    if (DisabledY)
                        MousePosY = CurY;
                    // The requested position is clamped into the limits, so a drag never asks to
                    // go past them.
                    MousePosX = Math.Min(Math.Max(MousePosX, EorMinX), EorMaxX);
                    MousePosY = Math.Min(Math.Max(MousePosY, EorMinY), EorMaxY);


                    // A request is raised on every move while dragging, not only on release; the
                    // cross moves only when the caller sets a new position.
                    if (OnMoveRequestMouse != null)
                    {
                        Console.WriteLine("Speed : " + SpeedX.ToString() +  ", " + SpeedY.ToString());

                        Console.WriteLine("Move mouse Request : " + MousePosX.ToString() + ", " + MousePosY.ToString());
                        OnMoveRequestMouse(MousePosX, MousePosY);
                    }
                }
            }
        }
        //------------------------------------------------------------------------------------
        public PointF SpaceToScreen(float Spx, float Spy)
        {
            PointF Res = new PointF();
            // Example: with MinX at -32 and RatioX at 0.1, space X 0 maps to pixel 320.
            Res.X = (Spx - (float)MinX) / (float)RatioX;
            // Screen Y is flipped so larger space Y is drawn higher.
            Res.Y = (float)RenderHeight - (Spy - (float)MinY) / (float)RatioY;
            return Res;
        }
        //------------------------------------------------------------------------------------
        public PointF ScreenToSpace(float Scx, float Scy)
        {
            PointF Res = new PointF();

            Res.X = (float)(MinX + Scx * RatioX);
            // Inverse of SpaceToScreen. With MinY at -32, RatioY at 0.1 and RenderHeight at 640,
            // screen Y 0 maps to space Y 32.
            Res.Y = (float)(MinY + (RenderHeight - Scy) * RatioY);

            return Res;
        }
        //------------------------------------------------------------------------------------
        void RenderGrid(Graphics Gr, bool WithLabel)
        {
            // Working copies of the window, so a reversed axis can be walked from its maximum down
            // without touching the real limits.
            double FMinX = MinX;
            double FMaxX = MaxX;
            double FMinY = MinY;
            double FMaxY = MaxY;
            double XDir = 1;
            double YDir = 1;
            if (ReversedX)
            {
                Helpers.Swap<double>(ref FMinX, ref FMaxX);
                XDir = -1;
            }
            if (ReversedY)
            {
                Helpers.Swap<double>(ref FMinY, ref FMaxY);
                YDir = -1;
            }

            // Half-opaque white for lines and for labels of enabled axes; quarter-opaque for
            // labels of disabled axes.
            Pen Gray1 = new Pen(Color.FromArgb(128, Color.White));
            Pen Gray2 = new Pen(Color.FromArgb(64, Color.White));

            // Grid step is the power of ten below half the range: a range of 64 gives 32, so step
            // 10. It is negated when the axis is reversed.
            double Grid = Math.Pow(10, Math.Floor(Math.Log10(RangeX * 0.5))) * XDir;
            double GridY = Math.Pow(10, Math.Floor(Math.Log10(RangeY * 0.5))) * YDir;

            // Listeners hear only about actual step changes, including the sign flip on reversal.
            if (CurrentScale != Grid)
            {
                CurrentScale = Grid;
                if(OnScaleChange != null)
                    OnScaleChange(CurrentScale);
            }

            // Lines span the range plus one. Example: a range of 64 with a step of 10 gives 6 + 1
            // = 7 lines, and the same count when the step is -10.
            int NumVLines = (Math.Abs((int)((RangeX) / Grid))) + 1;
            // First line is snapped to a multiple of the step; Truncate rounds toward zero, so for
            // negative minimums it may start inside the view.
            float Px = (float)(Math.Truncate(FMinX / Grid) * Grid);
            // Edge of the last drawn label; it starts at the edge from which labels are walked.
            float LastLabelX = 0;
            if (ReversedX)
                LastLabelX = this.ClientSize.Width;

            // Example: for a window of -32 to 32 with a step of 10, lines fall at -30, -20 up to
            // 30. When reversed, FMinX is 32 and the step is -10, so they run from 30 down to -30.
            for (int i = 0; i < NumVLines; i++)
            {
                PointF RenderPosGrid = SpaceToScreen(Px, 0);
                PointF LineBot = new PointF(RenderPosGrid.X, 0);
                PointF LineTop = new PointF(RenderPosGrid.X, ClientSize.Height);

                // Each vertical line spans the full height; its label sits 14 px above the bottom
                // edge, starting at the line.
                Gr.DrawLine(Gray1, LineBot, LineTop);
                String Text = Px.ToString(FormatString);
                SizeF TextSize = Gr.MeasureString(Text, this.Font);

                if (!ReversedX)
                {
                    // A label is skipped when it would overlap the previous one; the test runs
                    // from the right edge when reversed.
                    if (LastLabelX <= LineTop.X)
                    {
                        using (Brush LabelBrush = (DisabledX ? Gray2 : Gray1).Brush)
                            Gr.DrawString(Text, this.Font, LabelBrush, LineTop.X, LineTop.Y - 14);
                        LastLabelX = LineTop.X + TextSize.Width;
                    }
                }
                else
                {
                    if (LastLabelX >= LineTop.X)
                    {
                        using (Brush LabelBrush = (DisabledX ? Gray2 : Gray1).Brush)
                            Gr.DrawString(Text, this.Font, LabelBrush, LineTop.X, LineTop.Y - 14);
                        // When reversed the lines move leftward, so the next label is drawn only
                        // if its line lies at least one label width left of this one.
                        LastLabelX = LineTop.X - TextSize.Width;
                    }
                }
                Px += (float)Grid;
            }

            // Horizontal lines step the same way on Y. Their labels are not thinned out and sit at
            // the left edge, just below each line.
            int NumHLines = (Math.Abs((int)((RangeY) / GridY))) + 1;
            float Py = (float)(Math.Truncate(FMinY / GridY) * GridY);
            for (int i = 0; i < NumHLines; i++)
            {
                PointF RenderPosGrid = SpaceToScreen(0, Py);
                PointF LineBot = new PointF(0, RenderPosGrid.Y);
                PointF LineTop = new PointF(ClientSize.Width, RenderPosGrid.Y);

                Gr.DrawLine(Gray1, LineBot, LineTop);
                using (Brush LabelBrush = (DisabledY?Gray2:Gray1).Brush)
                    Gr.DrawString(Py.ToString(FormatString), this.Font, LabelBrush, LineBot.X, LineBot.Y);
                Py += (float)GridY;
            }
            Gray1.Dispose();
            Gray2.Dispose();
        }
        //------------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs Evt)
        {
            Graphics Gr = Evt.Graphics;
            Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Gr.Clear(BackColor);

            // The grid is drawn first so the limit lines and the cross paint over it.
            RenderGrid(Gr, true);

            Pen EOR = new Pen(CYMENEXColors.Alert);
            // Opposite corners of the limit box in screen pixels.
            PointF EorMinP = SpaceToScreen((float)this.EorMinX, (float)this.EorMinY);
            PointF EorMaxP = SpaceToScreen((float)this.EorMaxX, (float)this.EorMaxY);

            // Screen coordinates are clamped to ±100000 so far-off limits at high zoom stay
            // drawable.
            EorMinP.X = Math.Max(Math.Min(EorMinP.X, 100000), -100000);
            EorMinP.Y = Math.Max(Math.Min(EorMinP.Y, 100000), -100000);
            EorMaxP.X = Math.Max(Math.Min(EorMaxP.X, 100000), -100000);
            EorMaxP.Y = Math.Max(Math.Min(EorMaxP.Y, 100000), -100000);

            // With only one axis shown its limit lines span the full control height or width.
            if (ShowEORX && !ShowEORY)
            {
                EorMinP.Y = 0;
                EorMaxP.Y = ClientSize.Height - 1;
            }
            if (ShowEORY && !ShowEORX)
            {
                EorMinP.X = 0;
                EorMaxP.X = ClientSize.Width - 1;
            }
            // With both shown, the four lines form the limit rectangle.
            if (ShowEORX)
            {
                Gr.DrawLine(EOR, EorMinP.X, EorMinP.Y, EorMinP.X, EorMaxP.Y);
                Gr.DrawLine(EOR, EorMaxP.X, EorMinP.Y, EorMaxP.X, EorMaxP.Y);
            }
            if (ShowEORY)
            {
                Gr.DrawLine(EOR, EorMinP.X, EorMinP.Y, EorMaxP.X, EorMinP.Y);
                Gr.DrawLine(EOR, EorMinP.X, EorMaxP.Y, EorMaxP.X, EorMaxP.Y);
            }

            Pen Blk = new Pen(Color.Black);
            // The current position is a 16 px cross centred on its screen point, drawn last so it
            // stays on top.
            PointF P = SpaceToScreen((float)CurX, (float)CurY);
            Gr.DrawLine(Blk, P.X, P.Y - 8, P.X, P.Y + 8);
            Gr.DrawLine(Blk, P.X - 8, P.Y, P.X + 8, P.Y);
            EOR.Dispose();
            Blk.Dispose();
        }
    }
}
