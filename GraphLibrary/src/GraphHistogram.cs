/*
 * Draws a series as bars, each a line from a data point back to the origin of the value axis. The
 * data constructors fill one array and leave the other null; each bar's index takes the null
 * side's place, and labelList names the bars. calcGraphPoints must run before drawGraph, since it
 * records the origin pixel and the category step that sets the default bar width.
 */
using System.Linq;
using System.Drawing;

namespace GraphLibrary
{
	public class GraphHistogram : GraphXY
	{
		int lineWidth = 0;
		int pich = 0;
		int startPos = -1;

		public GraphHistogram()
		{
		}

		//no x value data
		public GraphHistogram(string[] labelList, double[] pointY, Color lineColor) 
		{
			myPointX = null;
			myPointY = pointY;
			this.labelList = labelList;
			forgroundColor = lineColor;
		}

		//no y value data
		public GraphHistogram(double[] pointX, string[] labelList, Color lineColor)
		{
			myPointX = pointX;
			myPointY = null;
			this.labelList = labelList;
			forgroundColor = lineColor;
		}

		/// <summary>
		/// Pads the minimum by a tenth of the range so the smallest bar keeps some length; for
		/// example, 10 to 60 gives 5. With no X data it returns -1.
		/// </summary>
		public override double MinX() 
		{
			if (myPointX == null)
			{
				return -1;
			}
			else 
			{
				double min = myPointX.Min();
				double max = myPointX.Max();
				// histgram style, so minimum value must hold margin
				return (min - (max - min) / 10.0f);
			}
		}

		public override double MinY() 
		{
			if (myPointY == null)
			{
				return -1;
			}
			else 
			{
				double min = myPointY.Min();
				double max = myPointY.Max();
				// histgram style, so minimum value must hold margin
				return (min - (max - min) / 10.0f);
			}
		}

		public override string[] Labels
		{
			get {return labelList;}
		}

		public override bool isValid()
		{
			if (myPointY == null && myPointX == null)
			{
				return false;
			}
			if (PointCount() == 0)
			{
				return false;
			}
			// Every bar needs exactly one label.
			if (this.labelList.Length != this.PointCount())
			{
				return false;
			}
			return true;
		}

		public override void calcGraphPoints(ref CoordinateX gradX, ref CoordinateY gradY)
		{
			chartPoints = null;
			if (myPointX == null)
			{
				// Vertical bars start at the Y axis's origin pixel and take one X step, in whole
				// pixels, as pich; horizontal bars swap the axes.
				startPos = gradY.ToCoordinate(gradY.Origin.Value);
				pich = (int)gradX.Scale;
			}
			else
			{
				startPos = gradX.ToCoordinate(gradX.Origin.Value);
				pich = (int)gradY.Scale;
			}

			if (!isValid())
			{
				chartPoints = null;
				return;
			}

			int Count = PointCount();
			chartPoints = new System.Drawing.Point[Count];
			for (int i = 0; i < Count; i++)
			{
				if (myPointX == null)
				{
					chartPoints[i] = new System.Drawing.Point(gradX.ToCoordinate(i), gradY.ToCoordinate(myPointY[i]));
				}
				else
				{
					chartPoints[i] = new System.Drawing.Point(gradX.ToCoordinate(myPointX[i]), gradY.ToCoordinate(i));
				}
			}
		}

		public override void drawGraph(System.Drawing.Graphics graphics)
		{
			if (chartPoints == null)
			{
				return;
			}

			// Pen width is one less than the bar width; negative results become 1.
			int pw = LineWidth - 1;
			if (pw < 0)
			{
				pw = 1;
			}
			System.Drawing.Pen drawPen = new System.Drawing.Pen(this.ForgroundColor, pw);

			if (myPointX == null)
			{
				foreach (var pt in chartPoints)
				{
					// vertical line
					graphics.DrawLine(drawPen, pt.X, pt.Y, pt.X, startPos - 1);
				}
			}
			else
			{
				foreach (var pt in chartPoints)
				{
					// horizontal line
					graphics.DrawLine(drawPen, pt.X, pt.Y, startPos + 1, pt.Y);
				}
			}
			drawPen.Dispose();
		}

		/// <summary>
		/// An explicit positive width wins; otherwise the width is pich - 1, for example 19 for a
		/// 20-pixel step.
		/// </summary>
		public int LineWidth
		{
			get { 
				if (lineWidth > 0) 
				{
					return lineWidth;
				}
				return (pich - 1 );
			}
			set { lineWidth = value; }
		}
	}
}
