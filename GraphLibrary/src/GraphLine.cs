/*
 * A straight line across the whole plot at one data value: a vertical line at X = Value when
 * isHorizontal is false, and a horizontal line at Y = Value otherwise. It reports Value only as
 * the extent of its own axis, so CalcMinMax includes it there. calcGraphPoints turns it into two
 * pixel end points spanning the other axis's range, and drawGraph joins them.
 */
using System.Linq;

namespace GraphLibrary
{
    using System.Drawing;
    public class GraphLine:GraphBase
    {

        public Point[] chartPoints;
        public bool isHorizontal;
        /// <summary>
        /// NaN marks an unset value: isValid then fails, CalcMinMax skips the graph and no points
        /// are built.
        /// </summary>
        public double Value = double.NaN;

        public GraphLine()
        {
        }

        public GraphLine(double Value,bool bHorizontal, Color lineColor)
        {
            this.Value = Value;
            isHorizontal = bHorizontal;
            forgroundColor = lineColor;
        }
        /// <summary>
        /// Returns Value only for a vertical line; the MaxValue and MinValue sentinels used
        /// elsewhere leave the other axis's range to other graphs.
        /// </summary>
        public override double MinX()
        {
            if (false == isHorizontal)
            {
                return Value;
            }
            return double.MaxValue;
        }
        public override double MaxX()
        {
            if (false == isHorizontal)
            {
                return Value;
            }
            return double.MinValue;
        }
        public override double MinY()
        {
            if (isHorizontal)
            {
                return Value;
            }
            return double.MaxValue;
        }
        public override double MaxY()
        {
            if (isHorizontal)
            {
                return Value;
            }
            return double.MinValue;
        }

        public override bool useGraduationLabelX()
        {
            return false;
        }
        public override bool useGraduationLabelY()
        {
            return false;
        }

        public override bool isValid()
        {
            if (double.IsNaN(Value))
                return false;
            return true;
        }
        /// <summary>
        /// For example, a vertical line at 3 with a Y range of 0 to 10 gets two points at the pixel
        /// for X 3, one at the pixel for Y 0 and one at the pixel for Y 10.
        /// </summary>
        public override void calcGraphPoints(ref CoordinateX gradX, ref CoordinateY gradY)
        {
            this.chartPoints = null;
            if (!isValid())
            {
                this.chartPoints = null;
                return;
            }
            int seperators_num = 2;
            this.chartPoints = new Point[seperators_num];
            if (!isHorizontal)
            {
                chartPoints[0].X = gradX.ToCoordinate(Value);
                chartPoints[1].X = chartPoints[0].X;
                chartPoints[0].Y = gradY.ToCoordinate(gradY.Min);
                chartPoints[1].Y = gradY.ToCoordinate(gradY.Max);
            }
            else
            {
                chartPoints[0].Y = gradY.ToCoordinate(Value);
                chartPoints[1].Y = chartPoints[0].Y;
                chartPoints[0].X = gradX.ToCoordinate(gradX.Min);
                chartPoints[1].X = gradX.ToCoordinate(gradX.Max);
            }
        }
        /// <summary>
        /// Strokes with the foreground colour set in the constructor, which GraphControl also uses
        /// for this graph's legend text.
        /// </summary>
        public override void drawGraph(Graphics graphics)
        {
            if (chartPoints == null)
                return;
            

            System.Drawing.Pen pen = new System.Drawing.Pen(this.ForgroundColor);
            graphics.DrawLines(pen, chartPoints);
            pen.Dispose();
        }

    }
}
