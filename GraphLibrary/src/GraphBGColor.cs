/*
 * Paints coloured bands behind other graphs, split at the given Values along one axis. With
 * isHorizontal false the values are X positions and the bands are vertical strips spanning the Y
 * range. With it true they are Y positions and the bands are horizontal strips spanning the X
 * range. calcGraphPoints turns the values into pixel rectangles using the axes' current ranges,
 * and drawGraph then fills them, one colour per band in order. Its Min/Max methods report only the
 * split axis, so the values widen just that axis's range in CalcMinMax.
 */
using System.Collections.Generic;
using System.Linq;

namespace GraphLibrary
{
    using System.Drawing;
    public class GraphBGColor:GraphBase
    {
        /// <summary>
        /// Band rectangles in pixels, rebuilt by each calcGraphPoints call; null before the first
        /// call and whenever the graph is invalid.
        /// </summary>
        public Rectangle[] rectangles;
        /// <summary>
        /// Split positions in data units. Bands are built between consecutive entries in array
        /// order, so an ascending array gives bands from left to right, or from bottom to top.
        /// </summary>
        public double[] Values;
        /// <summary>
        /// Fill colours; colour i fills rectangles[i], so Values.Length + 1 colours cover every
        /// band.
        /// </summary>
        public Color[] bgColors;
        public bool isHorizontal;

        public GraphBGColor()
        {
        }

        public GraphBGColor(double[] Values, bool bHorizontal, Color[] bgColors)
        {
            this.Values = Values;
            this.isHorizontal = bHorizontal;
            this.bgColors = bgColors;
        }
        /// <summary>
        /// Returns double.MaxValue when the values lie on the Y axis, a sentinel that leaves the
        /// running minimum in CalcMinMax unchanged; the Max methods return double.MinValue for the
        /// same reason.
        /// </summary>
        public override double MinX()
        {
            if (false == isHorizontal)
            {
                
                if (Values != null && Values.Length > 0)
                {
                    return Values.Min();
                }
            }
            return double.MaxValue;
        }
        public override double MaxX()
        {
            if (false == isHorizontal)
            {

                if (Values != null && Values.Length > 0)
                {
                    return Values.Max();
                }
            }
            return double.MinValue;
        }
        public override double MinY()
        {
            if (isHorizontal)
            {
                if (Values != null && Values.Length > 0)
                {
                    return Values.Min();
                }
            }
            return double.MaxValue;
        }
        public override double MaxY()
        {
            if (isHorizontal)
            {
                if (Values != null && Values.Length > 0)
                {
                    return Values.Max();
                }
            }
            return double.MinValue;
        }

        /// <summary>
        /// Supplies no axis labels, so AddGraph leaves the axes' existing Labels in place.
        /// </summary>
        public override bool useGraduationLabelX()
        {
            return false;
        }
        public override bool useGraduationLabelY()
        {
            return false;
        }

        /// <summary>
        /// Valid only when at least one colour is given; invalid graphs are skipped by CalcMinMax
        /// and produce no rectangles.
        /// </summary>
        public override bool isValid()
        {
            if (bgColors == null || bgColors.Length == 0)
                return false;
            return true;
        }
        public override void calcGraphPoints(ref CoordinateX gradX, ref CoordinateY gradY)
        {
            this.rectangles = null;
            if (!isValid())
            {
                this.rectangles = null;
                return;
            }
            // Edges run axis minimum, each value, axis maximum, so there are Values.Length + 2
            // edges and one band fewer. For example, Values {2, 5} on an X range of 0 to 10 gives
            // edges at the pixels for 0, 2, 5 and 10, and three bands.
            int seperators_num = Values.Length + 2;
            this.rectangles = new Rectangle[seperators_num - 1];
            System.Collections.Generic.List<int> positions = new System.Collections.Generic.List<int>();
            positions.Add(isHorizontal == false ? gradX.ToCoordinate(gradX.Min) : gradY.ToCoordinate(gradY.Min));
            foreach (double value in Values)
            {
                positions.Add(!isHorizontal ? gradX.ToCoordinate(value) : gradY.ToCoordinate(value));
            }
            positions.Add(isHorizontal == false ? gradX.ToCoordinate(gradX.Max) : gradY.ToCoordinate(gradY.Max));
            // min and max are the pixel span of the other axis; every band uses it as its fixed
            // extent, which is held in width in both orientations.
            int min = isHorizontal == false ? gradY.ToCoordinate(gradY.Min) : gradX.ToCoordinate(gradX.Min);
            int max = isHorizontal == false ? gradY.ToCoordinate(gradY.Max) : gradX.ToCoordinate(gradX.Max);
            int width = max - min;
            // prev_pos of -1 means no edge has been seen yet, so the first edge only seeds the
            // pair and each later edge closes one band.
            int prev_pos = -1;
            int cur_pos = 0;
            int cnt = 0;
            foreach (int pos in positions)
            {
                cur_pos = pos;
                if (prev_pos >= 0)
                {
                    if (isHorizontal == false)
                    {
                        rectangles[cnt].X = prev_pos;
                        rectangles[cnt].Width = cur_pos - prev_pos;
                        rectangles[cnt].Y = min;
                        rectangles[cnt].Height = width;
                    }
                    else
                    {
                        rectangles[cnt].X = min;
                        rectangles[cnt].Width = width;
                        rectangles[cnt].Y = prev_pos;
                        rectangles[cnt].Height = cur_pos - prev_pos;
                    }
                    cnt++;
                }
                prev_pos = cur_pos;
            }
        }
        /// <summary>
        /// Fills rectangle i with colour i, in order, on the Y-flipped graphics that GraphControl
        /// passes in.
        /// </summary>
        public override void drawGraph(Graphics graphics)
        {
            if (rectangles == null)
                return;
            for (int i = 0; i < bgColors.Length; i++)
            {
                SolidBrush brush = new SolidBrush(bgColors[i]);
                graphics.FillRectangle(brush, rectangles[i]);
                brush.Dispose();
            }
        }
    }
}
