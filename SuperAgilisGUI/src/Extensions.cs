/*
 * Graphics extension helpers for drawing and filling rounded rectangles and triangular arrows,
 * each building a GraphicsPath and disposing it after use. Triangle corners can be rounded: each
 * edge is trimmed at both ends by a pixel amount, and a curve through the trimmed ends and a
 * support point near the vertex replaces every corner. DrawAndFillTriangleArrowInBounds places an
 * arrow pointing left, right, up or down inside a rectangle and feeds its vertices to the same
 * path builder.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using Pelrevan.SuperAGILIS.CommandInterface;

namespace SuperAgilisGUI
{
	static class Extensions
	{
		/// <summary>
		/// Segment between two points, used for the triangle edges before and after trimming.
		/// </summary>
		struct Line
		{
			public Point P1;
			public Point P2;
			public Line(Point p1, Point p2)
			{
				P1 = p1;
				P2 = p2;
			}
		} 

		// Generates a rounded rectangle
		public static GraphicsPath RoundedRect(Rectangle bounds, int radius)
		{
			// Each corner is a quarter arc in a square of side 2 * radius; for bounds 0,0,100,50
			// and radius 10 the arcs sit at 0,0, 80,0, 80,30 and 0,30, added clockwise.
			int diameter = radius * 2;
			Size size = new Size(diameter, diameter);
			Rectangle arc = new Rectangle(bounds.Location, size);
			GraphicsPath roundRect = new GraphicsPath();

			//If radius is zero, return a rectangle
			if (radius == 0)
			{
				roundRect.AddRectangle(bounds);
				return roundRect;
			}

			// top left arc  
			roundRect.AddArc(arc, 180, 90);

			// top right arc  
			arc.X = bounds.Right - diameter;
			roundRect.AddArc(arc, 270, 90);

			// bottom right arc  
			arc.Y = bounds.Bottom - diameter;
			roundRect.AddArc(arc, 0, 90);

			// bottom left arc 
			arc.X = bounds.Left;
			roundRect.AddArc(arc, 90, 90);

			// Consecutive arcs are joined by straight sides; CloseFigure adds the last one, the
			// left edge.
			roundRect.CloseFigure();
			return roundRect;
		}

		// Draws a rounder rectangle
		public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle bounds, int cornerRadius)
		{
			if (graphics == null) throw new ArgumentNullException("graphics");
			if (pen == null) throw new ArgumentNullException("pen");

			using (GraphicsPath path = RoundedRect(bounds, cornerRadius))
			{
				graphics.DrawPath(pen, path);
			}
		}
		
		// Fills a rounder rectangle
		public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle bounds, int cornerRadius)
		{
			if (graphics == null) throw new ArgumentNullException("graphics");
			if (brush == null) throw new ArgumentNullException("brush");

			using (GraphicsPath path = RoundedRect(bounds, cornerRadius))
			{
				graphics.FillPath(brush, path);
			}
		}

		private static Line shortenLine(Line line, int byPixels)
		{
			// The new end lies at prop along the line and the new start at 1 - prop, trimming
			// byPixels from both ends: 0,0 to 100,0 trimmed by 10 gives prop 0.9 and becomes 10,0
			// to 90,0.
			float length = (float)Math.Sqrt(Math.Pow(line.P1.X - line.P2.X, 2) + Math.Pow(line.P1.Y - line.P2.Y, 2));
			float prop = (length - byPixels) / length;
			Point tip = MiddlePoint(line.P1, line.P2, prop);
			return new Line(MiddlePoint(line.P1, line.P2, 1f - prop), tip);
		}

		// Calculates a point on a line
		private static Point MiddlePoint(Point p1, Point p2, float prop)
		{
			// Linear interpolation; the int casts truncate toward zero.
			return new Point((int)(p1.X + (p2.X - p1.X) * prop), (int)(p1.Y + (p2.Y - p1.Y) * prop));
		}

		// Calculate the support points
		private static Point SupportPoint(Point p1, Point p0, Point p2)
		{
			// Halfway from the midpoint of the two trimmed ends toward the vertex: ends 10,0 and
			// 0,10 around vertex 0,0 give midpoint 5,5 and support point 2,2 after truncation.
			return MiddlePoint(MiddlePoint(p1, p2, 0.5f), p0, 0.5f);
		}

		private static GraphicsPath TriangleArrow(int PixRounding, int X1, int Y1, int X2, int Y2, int X3, int Y3)
		{
			GraphicsPath TriPath = new GraphicsPath();
			//Vertices
			Point[] vertices = new Point[3] { new Point(X1, Y1), new Point(X2, Y2), new Point(X3, Y3) };
			//Lines
			Line[] lines = new Line[3];
			if (PixRounding != 0)
			{
				//Shortened
				lines[0] = shortenLine(new Line(vertices[0], vertices[1]), PixRounding);
				lines[1] = shortenLine(new Line(vertices[1], vertices[2]), PixRounding);
				lines[2] = shortenLine(new Line(vertices[2], vertices[0]), PixRounding);

				//Draw the triangle
				TriPath.AddLine(lines[0].P1, lines[0].P2);
				// The curve through the trimmed end, the support point and the next trimmed start
				// replaces the corner at vertices[1]; the next two curves do the same for
				// vertices[2] and vertices[0].
				TriPath.AddCurve(new Point[] { 
						lines[0].P2, SupportPoint(lines[0].P2, vertices[1], 
						lines[1].P1), 
						lines[1].P1 
					});

				TriPath.AddLine(lines[1].P1, lines[1].P2);
				TriPath.AddCurve(new Point[] { 
						lines[1].P2, SupportPoint(lines[1].P2, vertices[2], 
						lines[2].P1), 
						lines[2].P1 
					});

				TriPath.AddLine(lines[2].P1, lines[2].P2);
				TriPath.AddCurve(new Point[] { 
						lines[2].P2, 
						SupportPoint(lines[2].P2, vertices[0], lines[0].P1), 
						lines[0].P1 
					});
			}
			
			else
			{
				//Normal
				lines[0] = new Line(vertices[0], vertices[1]);
				lines[1] = new Line(vertices[1], vertices[2]);
				lines[2] = new Line(vertices[2], vertices[0]);

				//Draw the triangle
				TriPath.AddLine(lines[0].P1, lines[0].P2);
				TriPath.AddLine(lines[1].P1, lines[1].P2);
				TriPath.AddLine(lines[2].P1, lines[2].P2);
			}
			
			return TriPath;
		}
		
		public static void DrawTriangleArrow(this Graphics graphics, Pen Pn, int PixRounding, int X1, int Y1, int X2, int Y2, int X3, int Y3)
		{
			using (GraphicsPath path = TriangleArrow(PixRounding, X1, Y1, X2, Y2, X3, Y3))
			{
				graphics.DrawPath(Pn, path);
			}
		}

		public static void FillTriangleArrow(this Graphics graphics, Brush Brsh, int PixRounding, int X1, int Y1, int X2, int Y2, int X3, int Y3)
		{
			using (GraphicsPath path = TriangleArrow(PixRounding, X1, Y1, X2, Y2, X3, Y3))
			{
				graphics.FillPath(Brsh, path);
			}
		}

		public static void DrawAndFillTriangleArrow(this Graphics graphics, Pen Pn, Brush Brsh, int PixRounding, int X1, int Y1, int X2, int Y2, int X3, int Y3)
		{
			using (GraphicsPath path = TriangleArrow(PixRounding, X1, Y1, X2, Y2, X3, Y3))
			{
				// Filling before drawing keeps the outline on top; a null pen or brush just skips
				// that step.
				if (Brsh != null)
				{
					graphics.FillPath(Brsh, path);
				}
				if (Pn != null)
				{
					graphics.DrawPath(Pn, path);
				}
			}
		}

		public static void DrawAndFillTriangleArrowInBounds(this Graphics graphics, Pen Pn, Brush Brsh, int PixRounding, EArrowDirection Dir, Rectangle Rc)
		{
			int X1, X2, X3, Y1, Y2, Y3;
			// Offsets are relative to Rc and use 10% and 90% of its size, with vertex 1 as the
			// tip; for Up in a 13 by 10 rectangle the tip is 6,1 and the base runs from 1,9 to
			// 12,9.
			switch(Dir)
			{
				case EArrowDirection.Left:
					X1 = (int)(Rc.Width * 0.1f);
					Y1 = Rc.Height / 2;
					X2 = X3 = Rc.Width - X1;
					Y2 = (int)(Rc.Height * 0.1f);
					Y3 = Rc.Height - Y2;
					break;
				case EArrowDirection.Right:
					X1 = (int)(Rc.Width * 0.9f);
					Y1 = Rc.Height / 2;
					X2 = X3 = Rc.Width - X1;
					Y2 = (int)(Rc.Height * 0.1f);
					Y3 = Rc.Height - Y2;
					break;
				case EArrowDirection.Up:
					X1 = Rc.Width / 2;
					Y1 = (int)(Rc.Height * 0.1f);
					Y2 = Y3 = Rc.Height - Y1;
					X2 = (int)(Rc.Width * 0.1f);
					X3 = Rc.Width - X2;
					break;
				case EArrowDirection.Down:
					X1 = Rc.Width / 2;
					Y1 = (int)(Rc.Height * 0.9f);
					Y2 = Y3 = Rc.Height - Y1;
					X2 = (int)(Rc.Width * 0.1f);
					X3 = Rc.Width - X2;
					break;
				default:
					// An unknown direction puts all three vertices on Rc's top-left corner, giving
					// an empty triangle.
					X3 = X2 = X1 = Y3 = Y2 = Y1 = 0;
					break;
			}
			X1 += Rc.Left;
			X2 += Rc.Left;
			X3 += Rc.Left;
			Y1 += Rc.Top;
			Y2 += Rc.Top;
			Y3 += Rc.Top;
			DrawAndFillTriangleArrow(graphics, Pn, Brsh, PixRounding, X1, Y1, X2, Y2, X3, Y3);
		}
	}
}
