/*
 * Draws a clickable triangular arrow whose fill colour follows the mouse. The four mouse overrides
 * record hover and press state in two flags and repaint at once. OnPaint turns those flags and
 * Enabled into a single fill colour, then passes a pen, a brush and the whole client rectangle to
 * a triangle-drawing extension on Graphics. Clicks themselves are left to the Control base, so the
 * flags change only how the button looks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperAgilisGUI.Components;
using Pelrevan.SuperAGILIS.CommandInterface;

namespace SuperAgilisGUI
{
    /// <summary>
    /// Button drawn as a rounded triangle; the arrow colour darkens by 20% luminosity when pressed
    /// and brightens by 20% on hover.
    /// </summary>
    class CtrlArrowButton : Control
    {
        /// <summary>
        /// Set between OnMouseDown and OnMouseUp; protected so a derived button that paints itself
        /// can read the same state.
        /// </summary>
        protected bool Pressed;
        /// <summary>
        /// True while the pointer is inside the control: set on enter, cleared on leave.
        /// </summary>
        protected bool MouseOver;

        public EArrowDirection ArrowDirection { get; set; }
        public Color BorderColor { get; set; }
        public Color ArrowColor { get; set; }
        public bool DrawBorder { get; set; }
        /// <summary>
        /// Passed unchanged to the triangle-drawing helper; defaults to 5.
        /// </summary>
        public int CornerRounding { get; set; }
        //------------------------------------------------------------------------------------
        public CtrlArrowButton()
        {
            DrawBorder = true;
            // Double buffering keeps the synchronous repaint after every mouse event from
            // flickering.
            DoubleBuffered = true;
            BackColor = CYMENEXColors.DarkGreyHeader;
            BorderColor = Color.DarkGray;
            ArrowColor = CYMENEXColors.SecondaryBlue;
            CornerRounding = 5;
        }
        //------------------------------------------------------------------------------------
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseOver = true;
            // Refresh repaints synchronously so the hover or press shade shows immediately.
            Refresh();
        }
        //------------------------------------------------------------------------------------
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseOver = false;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Pressed = true;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Pressed = false;
            Refresh();
        }
        //------------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics G = e.Graphics;
            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            G.Clear(BackColor);

            Color BorderCol = BorderColor;
            Color ArrowCol = ArrowColor;

            // Press wins over hover, so a held button never gets the brighter shade. Example: a
            // luminosity of 0.5 becomes 0.4 when pressed and 0.6 when hovered.
            if (Pressed)
            {
                HSLColor C = new HSLColor(ArrowCol);
                C.Luminosity = C.Luminosity *0.8;
                // The HSLColor is assigned straight to a Color variable, so it is converted back
                // to a Color here.
                ArrowCol = C;
            }
            else if (MouseOver)
            {
                HSLColor C = new HSLColor(ArrowCol);
                C.Luminosity = C.Luminosity * 1.2;
                ArrowCol = C;
            }
            // The inactive colour is derived from the base ArrowColor, so it overrides any hover
            // or press shade.
            if (!Enabled)
                ArrowCol = ControlHelpers.GetInactiveBlue(ArrowColor);
            // A null pen tells the drawing helper to fill only.
            Pen Border = DrawBorder ? new Pen(BorderCol) : null;
            Brush BackBrush = new SolidBrush(ArrowCol);

            G.DrawAndFillTriangleArrowInBounds(Border, BackBrush, CornerRounding, ArrowDirection, ClientRectangle);
            // Pen and brush are created on every paint and released once the triangle is drawn.
            if (Border != null)
                Border.Dispose();
            BackBrush.Dispose();
        }
    }
}
