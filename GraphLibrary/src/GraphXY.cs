/*
 * Line series: calcGraphPoints turns the data arrays into pixel points, which drawGraph joins with
 * a polyline in the chosen DashStyle and marks with small squares. A null PointX places points by
 * index along X, and that axis then uses labels. PointY is required for the series to be valid.
 * drawGraph draws nothing until calcGraphPoints has produced points.
 */
using System.Drawing;
using System.Linq;
using System.ComponentModel;

namespace GraphLibrary
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GraphXY : GraphBase
	{
		protected double[] myPointX;
		protected double[] myPointY;
		/// <summary>
		/// Names points by index; GraphHistogram checks that its length matches the point count.
		/// </summary>
		public string[] labelList;
		/// <summary>
		/// Pixel points from the last calcGraphPoints; null when the series was invalid.
		/// </summary>
		public System.Drawing.Point[] chartPoints;
        System.Drawing.Drawing2D.DashStyle dashStyle;

		public GraphXY()
		{
		}

		public GraphXY(double[] pointX, double[] pointY, Color lineColor)
			: this(pointX, pointY, lineColor, System.Drawing.Drawing2D.DashStyle.Solid)
		{

		}

		public GraphXY(double[] pointX, double[] pointY, Color lineColor, System.Drawing.Drawing2D.DashStyle style)
		{
			myPointX = pointX;
			myPointY = pointY;
			forgroundColor = lineColor;
            dashStyle = style;
        }

		public double[] PointX
		{
			get { return myPointX; }
			set { myPointX = value; }
		}

		public double[] PointY
		{
			get { return myPointY; }
			set { myPointY = value; }
		}

		/// <summary>
		/// Count follows PointY when present, else PointX, and is 0 with neither.
		/// </summary>
		public int PointCount()
		{
			if (myPointY == null && myPointX == null)
			{
				return 0;
			}
			else if (myPointY != null)
			{
				return myPointY.Length;
			}
			return myPointX.Length;
		}

		public System.Drawing.Drawing2D.DashStyle DashStyle
		{
			get { return this.dashStyle; }
			set { this.dashStyle = value; }
		}

		public override double MinX()
		{
			if (myPointX == null)
			{
				return 0;
			}
			return myPointX.Min();
		}

		/// <summary>
		/// With no X data the range runs over indexes, up to the point count.
		/// </summary>
		public override double MaxX()
		{
			if (myPointX == null)
			{
				return this.PointCount();
			}
			return myPointX.Max();
		}

		public override double MinY()
		{
			if (myPointY == null)
			{
				return PointCount();
			}
			return myPointY.Min();
		}

		public override double MaxY()
		{
			if (myPointY == null)
			{
				return this.PointCount();
			}
			return myPointY.Max();
		}

		public override bool useGraduationLabelX()
		{
			return (myPointX == null);
		}
		public override bool useGraduationLabelY()
		{
			return (myPointY == null);
		}

		public override bool isValid()
		{
			if (myPointY == null)
			{
				return false;
			}

			// When both arrays are given they must pair up one to one.
			if (myPointX != null &&
				myPointX.Length != myPointY.Length)
			{
				return false;
			}
			return true;
		}

		public override void calcGraphPoints(ref CoordinateX gradX, ref CoordinateY gradY)
		{
			// Cleared first so a failed check leaves no stale points for drawGraph.
			chartPoints = null;
			if (!isValid())
			{
				chartPoints = null;
				return;
			}
			int Count = PointCount();
			chartPoints = new System.Drawing.Point[Count];

			var tmpUseGraduationLabelX = this.useGraduationLabelX();
			var tmpUseGraduationLabelY = this.useGraduationLabelY();
			for (int i = 0; i < Count; i++)
			{
				chartPoints[i] = new System.Drawing.Point(
					(tmpUseGraduationLabelX) ? (gradX.ToCoordinate(i)) : (gradX.ToCoordinate(myPointX[i])),
					(tmpUseGraduationLabelY) ? (gradX.ToCoordinate(i)) : (gradY.ToCoordinate(myPointY[i])));
			}
		}

		public override void drawGraph(System.Drawing.Graphics graphics)
		{
			if (chartPoints == null)
			{
				return;
			}
			//lines
			System.Drawing.Pen drawPen = new System.Drawing.Pen( this.ForgroundColor );
            drawPen.DashStyle = this.dashStyle;
			// A single point gets only its marker.
			if (chartPoints.Length > 1)
			{
				graphics.DrawLines(drawPen, chartPoints);
			}

			//points
			int pointListSize = 4;
			SolidBrush brush = new SolidBrush( this.ForgroundColor );
			foreach (var pt in chartPoints)
			{
				// Subtracting half the size centres each 4-pixel square on its point.
				graphics.FillRectangle(brush, pt.X - pointListSize / 2, pt.Y - pointListSize / 2, pointListSize, pointListSize);
			}
			drawPen.Dispose();
			brush.Dispose();
		}
	}
}
