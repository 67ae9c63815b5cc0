/*
 * Paints two smaller copies of the base arrow, overlapped along the arrow's direction. It reuses
 * the base class properties and its hover and press flags. Colour selection repeats the base
 * OnPaint step by step, and only the layout differs. Both rectangles start as the client rectangle
 * and are cut to 60% on the arrow axis. One of them is then shifted by 40%, so the pair overlaps
 * by 20% and together spans the control.
 */
using System.Windows.Forms;
using System.Drawing;
using SuperAgilisGUI.Components;
using Pelrevan.SuperAGILIS.CommandInterface;

namespace SuperAgilisGUI
{
    /// <summary>
    /// Two overlapping arrows, each 60% of the client size along the arrow axis, the second shifted
    /// by 40%.
    /// </summary>
    class CtrlDoubleArrowButton : CtrlArrowButton
    {
        //------------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints everything itself; base.OnPaint is not called.
            Graphics G = e.Graphics;
            G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            G.Clear(BackColor);

            Color BorderCol = BorderColor;
            Color ArrowCol = ArrowColor;

            if (Pressed)
            {
                HSLColor C = new HSLColor(ArrowCol);
                C.Luminosity = C.Luminosity * 0.8;
                ArrowCol = C;
            }
            else if (MouseOver)
            {
                HSLColor C = new HSLColor(ArrowCol);
                C.Luminosity = C.Luminosity * 1.2;
                ArrowCol = C;
            }
            if (!Enabled)
                ArrowCol = ControlHelpers.GetInactiveBlue(ArrowColor);
            // As in the base, a null pen draws no border.
            Pen Border = DrawBorder ? new Pen(BorderCol) : null;
            Brush BackBrush = new SolidBrush(ArrowCol);

            Rectangle R1, R2;
            R1 = R2 = this.ClientRectangle;

            // Any other direction value leaves both rectangles as the full client area, so the two
            // arrows are drawn on top of each other.
            switch (ArrowDirection)
            {
                case EArrowDirection.Left:
                    // Left: the trailing arrow R1 is pushed right by 40%, so on a width of 100 R2
                    // covers 0-60 and R1 covers 40-100.
                    R2.Width = (int)((R2.Width) * 0.6f);
                    int XOffsLeft = (int)((R1.Width) * 0.4f);
                    R1.Width = (int)((R1.Width) * 0.6f);
                    R1.Offset(XOffsLeft, 0);
                    break;
                // Right mirrors Left. In every case R2 is the rectangle nearer the side named by
                // the direction, and it is painted second, so it lies on top where the two
                // overlap.
                case EArrowDirection.Right:
                    R1.Width = (int)((R1.Width) * 0.6f);
                    int XOffsRight = (int)((R2.Width) * 0.4f);
                    R2.Width = (int)((R2.Width) * 0.6f);
                    R2.Offset(XOffsRight, 0);
                    break;
                // Up and Down apply the same split to the height with a vertical offset. Screen Y
                // grows downward, so for Up R2 stays at the top edge and R1 moves down.
                case EArrowDirection.Up:
                    R2.Height = (int)((R2.Height) * 0.6f);
                    int YOffsUp = (int)((R1.Height) * 0.4f);
                    R1.Height = (int)((R1.Height) * 0.6f);
                    R1.Offset(0, YOffsUp);
                    break;
                case EArrowDirection.Down:
                    R1.Height = (int)((R1.Height) * 0.6f);
                    int YOffsDown = (int)((R2.Height) * 0.4f);
                    R2.Height = (int)((R2.Height) * 0.6f);
                    R2.Offset(0, YOffsDown);
                    break;
            }
             

            // Both arrows share one pen and one brush, so they always get the same shade.
            G.DrawAndFillTriangleArrowInBounds(Border, BackBrush, CornerRounding, ArrowDirection, R1);
            G.DrawAndFillTriangleArrowInBounds(Border, BackBrush, CornerRounding, ArrowDirection, R2);
            if (Border != null)
                Border.Dispose();
            BackBrush.Dispose();
        }
    }
}
