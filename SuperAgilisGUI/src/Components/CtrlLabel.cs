/*
 * Draws a caption bar as a custom control. The constructor sets the skin's default colours. Each
 * paint clears to the back colour, draws the text in the area above the border, and then fills the
 * border strip along the bottom edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SuperAgilisGUI.Components
{
    /// <summary>
    /// Caption bar: the text on the back colour, underlined by a border of BorderSize pixels.
    /// </summary>
    class CtrlLabel : Control
    {
        public Color BorderColor { get; set; }
        public int BorderSize { get; set; }
        public StringAlignment TextAlign { get; set; }

        public CtrlLabel()
        {
            DoubleBuffered = true;
            BackColor = CYMENEXColors.SecondaryBlue;
            ForeColor = Color.White;
            BorderColor = CYMENEXColors.Green;
            BorderSize = 3;
            TextAlign = StringAlignment.Near;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // Refresh repaints at once, so a new caption shows without waiting for the next
            // ordinary paint.
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            G.Clear(BackColor);
            // The text area leaves out the bottom BorderSize pixels. At height 30 with border 3,
            // the text is centred in rows 0 to 26 and the strip fills rows 27 to 29.
            Rectangle TextRect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height - BorderSize);
            StringFormat Sf = new StringFormat { Alignment = TextAlign, LineAlignment = StringAlignment.Center };
            G.DrawString(Text, Font, new SolidBrush(ForeColor), TextRect, Sf);
            G.FillRectangle(new SolidBrush(BorderColor), 0, ClientRectangle.Height - BorderSize, ClientRectangle.Width, BorderSize);
        }
    }
}
