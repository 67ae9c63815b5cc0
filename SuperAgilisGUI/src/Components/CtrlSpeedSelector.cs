/*
 * Splits the control into four equal cells numbered 1 to 4 and keeps one of them as the selected
 * speed. A mouse press inside a cell sets Speed, which repaints, and then raises OnValueChanged
 * with that cell's number. SpeedRect gives the cell geometry that both hit testing and painting
 * use.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SuperAgilisGUI.Components
{
    /// <summary>
    /// Row of speed buttons 1 to 4; a click selects one and raises OnValueChanged.
    /// </summary>
    class CtrlSpeedSelector : Control
    {
        const int SpeedCount = 4;
        private int _Speed = 1;

        public Color SelectedColor { get; set; }
        public int Speed
        {
            get { return _Speed; }
            // Setting Speed from code repaints but raises no OnValueChanged. A value outside 1 to
            // 4 is stored as it is and leaves no cell highlighted.
            set { _Speed = value; Refresh(); }
        }

        public delegate void DelValueChange(object sender, int Value);
        public event DelValueChange OnValueChanged;

        public CtrlSpeedSelector()
        {
            DoubleBuffered = true;
            BackColor = CYMENEXColors.PrimaryBlue;
            ForeColor = Color.White;
            SelectedColor = CYMENEXColors.DarkGreyHeader;
        }

        Rectangle SpeedRect(int Speed)
        {
            // This is integer division. At width 102 each cell is 25 pixels wide, so the cells
            // span pixels 0 to 99, and a press on the last 2 pixels hits no cell and is ignored.
            int W = ClientRectangle.Width / SpeedCount;
            return new Rectangle((Speed - 1) * W, 0, W, ClientRectangle.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int S = 1; S <= SpeedCount; S++)
            {
                if (SpeedRect(S).Contains(e.Location))
                {
                    Speed = S;
                    if (OnValueChanged != null)
                        OnValueChanged(this, S);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            G.Clear(BackColor);
            StringFormat Sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            Brush Fnt = new SolidBrush(ForeColor);
            for (int S = 1; S <= SpeedCount; S++)
            {
                Rectangle Rc = SpeedRect(S);
                // When the control is disabled, the selected cell is filled with the grey of the
                // same brightness as SelectedColor.
                if (S == _Speed)
                    G.FillRectangle(new SolidBrush(Enabled ? SelectedColor : SelectedColor.GetInactiveGrey()), Rc);
                G.DrawRectangle(Pens.White, Rc.X, Rc.Y, Rc.Width - 1, Rc.Height - 1);
                G.DrawString(S.ToString(), Font, Fnt, Rc, Sf);
            }
        }
    }
}
