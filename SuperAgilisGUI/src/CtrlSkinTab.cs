/*
 * Paints a TabControl entirely by hand in a fixed color scheme. The constructor sets the colors
 * and turns on user painting, and OnPaint then redraws everything on each paint: it clears the
 * background, draws a strip along the selected page's edge on the tab side, fills each tab,
 * outlines the selected tab on its three outer sides, draws a thin separator on the other tabs,
 * and centers each caption. Swap mirrors the outline's corner points for Bottom and Left
 * alignment, and TagToInt reads a control's Tag as a number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperAgilisGUI
{
	class CtrlSkinTab : TabControl
	{
		/// <summary>
		/// Pixel offset that moves each caption toward the page by half its value, as traced in
		/// OnPaint.
		/// </summary>
		public int IndicatorSize {get; set;} = 6;
		/// <summary>
		/// Thickness of the strip along the selected page; it is only set in the constructor.
		/// </summary>
		private int DividerSize;
		public Color TabColor {get; set;}
		public Color BackgroundColor {get; set;}
		public Color DividerColor {get; set;}
		public Color BorderColor {get; set;}
		public Color ActiveTextColor {get; set;}
		public Color InactiveTextColor {get; set;}
		public Color ActiveTabColor { get; set; }
		public Color InactiveTabColor { get; set; }
		public int BorderSize {get; set;}

		public CtrlSkinTab()
		{
			TabColor = CYMENEXColors.SecondaryBlue;
			BackgroundColor = CYMENEXColors.LightGray;
			DividerColor = CYMENEXColors.Green;
			ActiveTabColor = Color.Black;
			InactiveTabColor = CYMENEXColors.SecondaryBlue;
			ForeColor = Color.Black;
			ActiveTextColor = CYMENEXColors.Green;
			InactiveTextColor = CYMENEXColors.LightGray;
			BorderColor = CYMENEXColors.Green;
			BorderSize = 2;
			DividerSize = 2;
			// UserPaint with AllPaintingInWmPaint leaves all drawing, background included, to
			// OnPaint; double buffering limits flicker and ResizeRedraw repaints on every resize.
			this.SetStyle(ControlStyles.UserPaint |
								  ControlStyles.ResizeRedraw |
								  ControlStyles.AllPaintingInWmPaint |
								  ControlStyles.CacheText |
								  ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Nothing else erases the control under these styles, so the whole surface is cleared
			// first.
			e.Graphics.Clear(BackgroundColor);
			Rectangle r = new Rectangle();
			// With no tabs SelectedIndex is -1, so this guard keeps it from indexing TabPages.
			if (TabCount > 0)
			{
				using (SolidBrush TabBrush = new SolidBrush(TabColor))
				{
					using (SolidBrush selTabBrush = new SolidBrush(DividerColor))
					{
						r = GetTabRect(SelectedIndex);
						// The strip sits just outside the page on the tab side; with DividerSize 2
						// the odd-size term is 0, so for Top it starts at page Top minus 2.
						if (Alignment == TabAlignment.Top || Alignment == TabAlignment.Bottom)
							e.Graphics.FillRectangle(selTabBrush, 2, Alignment == TabAlignment.Top ? (TabPages[SelectedIndex].Top - DividerSize) - (DividerSize % 2) : TabPages[SelectedIndex].Bottom + (DividerSize % 2), Width - BorderSize, DividerSize);
						if (Alignment == TabAlignment.Right || Alignment == TabAlignment.Left)
							e.Graphics.FillRectangle(selTabBrush, Alignment == TabAlignment.Right ? TabPages[SelectedIndex].Right + (DividerSize % 2) : TabPages[SelectedIndex].Left - DividerSize - (DividerSize % 2), BorderSize, DividerSize, Height - BorderSize * 2);
					}
				}
			}
			using (Pen ActiveBorderPen = new Pen(ActiveTabColor))
			{
				using (Pen BorderPen = new Pen(BorderColor, BorderSize))
				{
					using (SolidBrush ActiveTabB = new SolidBrush(ActiveTabColor))
					{
						using (SolidBrush InactiveTabB = new SolidBrush(InactiveTabColor))
						{
							using (SolidBrush ActiveTextBrush = new SolidBrush(ActiveTextColor))
							{
								using (SolidBrush InactiveTextBrush = new SolidBrush(InactiveTextColor))
								{
									BorderPen.Alignment = ActiveBorderPen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
									if (TabCount > 0)
									{
										for (int index = 0; index < TabCount; index++)
										{
											r = GetTabRect(index);
											// Grows the rectangle 2 px upward while keeping its
											// bottom edge in place.
											r.Y -= 2;
											r.Height += 2;
											e.Graphics.FillRectangle(SelectedIndex == index ? ActiveTabB : InactiveTabB, r);
											if (index == SelectedIndex)
											{
												Point A = new Point();
												Point B = new Point();
												Point C = new Point();
												Point D = new Point();
												// B starts at the top-left corner and A, C and D on
												// the bottom line; Top then gives an open-bottom
												// outline (left up, across the top, right down).
												A.X = B.X = D.X = r.X;
												A.Y = B.Y = C.Y = r.Y;
												A.Y = C.Y = D.Y = r.Y + r.Height + 1;
												if (Alignment == TabAlignment.Top || Alignment == TabAlignment.Bottom)
												{
													C.X = D.X = r.X + r.Width;
													C.Y = r.Y;
													// Swapping mirrors the outline vertically, so for
													// Bottom the open side faces up toward the page.
													if (Alignment == TabAlignment.Bottom)
													{
														Swap(ref A, ref B);
														Swap(ref C, ref D);
													}
												}
												if (Alignment == TabAlignment.Right || Alignment == TabAlignment.Left)
												{
													A.Y = r.Y;
													C.X = B.X = r.X + r.Width - 1;
													// Right alignment leaves the outline open on the
													// left; swapping A with C and B with D opens it on
													// the right for Left.
													if(Alignment == TabAlignment.Left)
													{
														Swap(ref A, ref C);
														Swap(ref B, ref D);
													}
												}
												using (Pen DividerPen = new Pen(DividerColor, 2))
												{
													e.Graphics.DrawLine(DividerPen, A, B);
													e.Graphics.DrawLine(DividerPen, B, C);
													e.Graphics.DrawLine(DividerPen, C, D);
												}
											}
											else
											{
												// Unselected tabs only get a 1 px line on their
												// right edge as a separator.
												Point pnt2 = new Point(r.X + r.Width - 1, r.Y);
												Point pnt3 = new Point(r.X + r.Width - 1, r.Y + r.Height + 1);
												using (Pen DividerPen = new Pen(DividerColor, 1))
													e.Graphics.DrawLine(DividerPen, pnt2, pnt3);
											}
											float tabX = 0, tabY = 0;
											if (Alignment == TabAlignment.Top || Alignment == TabAlignment.Bottom)
											{
												tabX = r.X + r.Width / 2;
												tabY = -2;
											}
											if (Alignment == TabAlignment.Right || Alignment == TabAlignment.Left)
											{
												tabX = r.X;
												tabY = r.Y + r.Height / 2;
											}
											if (Alignment == TabAlignment.Top || Alignment == TabAlignment.Bottom)
											{
												// Example: Top, r.Y 0, height 22, IndicatorSize 6
												// gives 0 + 6 + 8 = 14, three pixels below the tab's
												// center of 11.
												tabY = r.Y + (Alignment == TabAlignment.Top ? IndicatorSize : 0) + (r.Height - IndicatorSize) / 2;
											}
											if (Alignment == TabAlignment.Right || Alignment == TabAlignment.Left)
											{
												tabX += (Alignment == TabAlignment.Right ? 0 : IndicatorSize) + (r.Width - IndicatorSize) / 2;
											}
											// Moving the origin to the caption center lets the
											// text be drawn at minus half its size; ResetTransform
											// restores it for the next tab.
											e.Graphics.TranslateTransform(tabX, tabY);
											// ToSize truncates the measured size to whole pixels.
											SizeF textSize = e.Graphics.MeasureString(TabPages[index].Text, Font).ToSize();
											e.Graphics.DrawString(TabPages[index].Text, Font, SelectedIndex == index ? ActiveTextBrush : InactiveTextBrush, new PointF(-textSize.Width / 2, -textSize.Height / 2));
											e.Graphics.ResetTransform();
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Swaps two values in place; OnPaint uses it to mirror corner points.
		/// </summary>
		public static void Swap<T>(ref T a, ref T b)
		{
			T temp = a;
			a = b;
			b = temp;
		}

		/// <summary>
		/// inObject must be a Control; its Tag goes through Convert.ToInt32, so a null Tag yields
		/// 0.
		/// </summary>
		public static int TagToInt(object inObject)
		{
			return Convert.ToInt32((inObject as Control).Tag);
		}
	}
}
