/*
 * Borderless themed text box that greys its background while disabled and restores the earlier
 * colour when re-enabled; pressing Return moves focus to the next tab stop in its parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperAgilisGUI
{
	class CtrlTextBox : TextBox
	{
		private Color BackSave;
		public CtrlTextBox()
			: base()
		{
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BackColor = CYMENEXColors.SecondaryBlue;
			this.ForeColor = CYMENEXColors.LightGray;
			this.BackSave = this.BackColor;
			this.BorderStyle = BorderStyle.None;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (this.Enabled)
			{
				this.BackColor = BackSave;
			}
			else
			{
				// Saved just before greying, so re-enabling restores whatever colour was set when
				// the box was disabled.
				this.BackSave = this.BackColor;
				this.BackColor=Components.ControlHelpers.GetInactiveGrey(this.BackColor);
				this.Refresh();
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return)
			{
				if (this.Parent != null)
				{
					this.Parent.SelectNextControl(this, true, true, true, true);
				}
			}
		}
	}
}
