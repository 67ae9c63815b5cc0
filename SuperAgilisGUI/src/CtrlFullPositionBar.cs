/*
 * Shows where a single-axis position sits within its travel. SetTravel stores the range and
 * recomputes the travel-units-per-pixel ratio, SetPosition stores the value, and both repaint at
 * once. OnPaint uses that ratio to turn the position into a pixel column and draws a black
 * vertical line there. It writes the current value centred at the top, the maximum at bottom right
 * and the minimum at bottom left, each with Digits decimal places. The ratio is also recomputed on
 * every resize, so it follows the current width.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperAgilisGUI.Components;

namespace SuperAgilisGUI
{
    /// <summary>
    /// Horizontal bar mapping the travel range onto the control width, with a marker at the current
    /// position and labels for min, current and max.
    /// </summary>
    class CtrlFullPositionBar : Control
    {
        /// <summary>
        /// Travel range and current position in travel units; by default 0 to 32, with the position
        /// at 0.5.
        /// </summary>
        double TravelMin;
        double TravelMax;
        double CurrentPos;
        /// <summary>
        /// Travel units per pixel, kept by RecomputeRatio; OnPaint divides by it.
        /// </summary>
        float ScreenRatio;
        private int _Digits;
        /// <summary>
        /// Setting Digits rebuilds FormatString, so the next paint picks it up; 3 gives "F3", which
        /// prints 12.5 as 12.500.
        /// </summary>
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
        public CtrlFullPositionBar()
        {
            DoubleBuffered = true;
            BackColor = CYMENEXColors.SecondaryBlue;
            ForeColor = CYMENEXColors.LightGray;
            TravelMin = 0;
            TravelMax = 32;
            CurrentPos = 0.5;
            ScreenRatio = 1;
            // Set through the property so that FormatString exists before the first paint.
            this.Digits = 6;
            RecomputeRatio();
        }
        //------------------------------------------------------------------------------------
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RecomputeRatio();
        }
        //------------------------------------------------------------------------------------
        void MakeFormatString()
        {
            FormatString = "F" + _Digits.ToString();
        }
        //------------------------------------------------------------------------------------
        public void SetPosition(double NewPos)
        {
            this.CurrentPos = NewPos;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void SetTravel(double TrMin, double TrMax)
        {
            TravelMin = TrMin;
            TravelMax = TrMax;
            // The ratio must be refreshed before the repaint, because OnPaint uses it to place the
            // marker.
            RecomputeRatio();
            Refresh();
        }
        //------------------------------------------------------------------------------------
        public void RecomputeRatio()
        {
            // Travel units per pixel; for the default 0-32 on a 320 px wide control that is 0.1.
            ScreenRatio = (float)((TravelMax - TravelMin) / this.ClientSize.Width);
            // A zero range would make the paint divide by zero, so 1 is used instead.
            if (ScreenRatio == 0)
                ScreenRatio = 1;
        }
        //------------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics Gr = e.Graphics;
            Gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // A disabled bar paints a greyed version of BackColor, while the labels keep
            // ForeColor.
            Color BackCol = base.BackColor;
            if (!Enabled)
                BackCol = ControlHelpers.GetInactiveGrey(this.BackColor);

            Gr.Clear(BackCol);

            // Pixel column of the marker; positions outside the travel range land off the control.
            int XPos = (int)((CurrentPos - TravelMin) / ScreenRatio);

            Pen BlackPen = new Pen(Color.Black);
            Pen WhitePen = new Pen(this.ForeColor);
            Brush WhiteBrush = WhitePen.Brush;
            // Example: a range of 0 to 32 over 320 px gives a ratio of 0.1, so position 16 lands
            // on column 160; the line runs the full height.
            Gr.DrawLine(BlackPen, XPos, 0, XPos, this.ClientSize.Height);


            String CurPos = CurrentPos.ToString(FormatString);
            SizeF TextSize = Gr.MeasureString(CurPos, this.Font);
            // The current value is centred horizontally, 4 px below the top edge.
            Gr.DrawString(CurPos, this.Font, WhiteBrush, (ClientSize.Width - TextSize.Width) / 2, 4);
            CurPos = TravelMax.ToString(FormatString);
            TextSize = Gr.MeasureString(CurPos, this.Font);
            // The maximum is right-aligned on the bottom edge.
            Gr.DrawString(CurPos, this.Font, WhiteBrush, ClientSize.Width - TextSize.Width, ClientSize.Height - TextSize.Height);
            // The minimum reuses the maximum's measured text height so both bottom labels share a
            // baseline, 2 px in from the left.
            Gr.DrawString(TravelMin.ToString(FormatString), this.Font, WhiteBrush, 2, ClientSize.Height - TextSize.Height);
            BlackPen.Dispose();
            WhitePen.Dispose();
            WhiteBrush.Dispose();
            
        }
    }
}
