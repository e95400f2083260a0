/*
 * xUnit tests that show a GraphControl filling a 600 by 500 form, draw series through the Draw
 * helper and check the results: axis ranges and tick spacing, the legend, band rectangles,
 * category bar and tick positions, and the series editor used by the designer. Pixel checks
 * refresh the chart and read the bitmap of its inner picture box, pictGraphArea, turning the
 * chart's upward Y into a bitmap row. xUnit makes a new instance for each test, so every test gets
 * its own form, which Dispose closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GraphLibrary;
using Xunit;

namespace CalcLesson.Tests
{
    public class GraphControlTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly GraphControl chart = new GraphControl();

        public GraphControlTests()
        {
            form.ClientSize = new Size(600, 500);
            chart.Dock = DockStyle.Fill;
            form.Controls.Add(chart);
            // Showing the form and pumping messages creates the controls and lays out the docked
            // chart before any test measures or paints it.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private void Draw(params GraphBase[] graphs)
        {
            // Each call starts from an empty series list, so a test that draws twice keeps none of
            // the first call's series.
            chart.ClearAllGraphs();
            foreach (GraphBase graph in graphs)
            {
                chart.AddGraph(graph);
            }
            chart.Draw();
        }

        // Whether the painted chart has the colour within a pixel of a point of the chart's own
        // (upward) coordinates; libgdiplus may draw a one-pixel line next to its coordinate.
        private bool PaintedNear(Color color, int x, int y)
        {
            // Forces the paint now, so the bitmap read below reflects the latest Draw.
            chart.Refresh();
            PictureBox area = Controls.Find<PictureBox>(chart, "pictGraphArea");
            Bitmap image = (Bitmap)area.Image;
            // The expression area.Height - 1 - y counts the row from the top of the bitmap, and
            // the offsets -1 to 1 check a 3 by 3 block around the point.
            return Enumerable.Range(-1, 3).Any(dx => Enumerable.Range(-1, 3).Any(dy =>
                image.GetPixel(x + dx, area.Height - 1 - y + dy).ToArgb() == color.ToArgb()));
        }

        [Fact]
        public void LinesSetTheAxesRangeTicksAndLegend()
        {
            GraphXY line = new GraphXY(new double[] { 1, 2, 3 }, new double[] { 0, 370, 100 }, Color.Red);
            line.ExplanatoryNote = "たしざん";
            GraphXY other = new GraphXY(new double[] { 2, 4 }, new double[] { 50, 60 }, Color.Blue);
            other.ExplanatoryNote = "a much longer legend name";
            chart.Title = "title";
            chart.CoordinateX.Title = "x";

            // A horizontal line uses the Y axis only and leaves X as the lines set it.
            Draw(line, other, new GraphLine(400, true, Color.Green));

            // X runs from 1 to 4, covering both lines' X values. Y runs from 0 to 400, because the
            // horizontal line at 400 lies above the highest point, 370.
            Assert.Equal(new double[] { 1, 4, 0, 400 }, new[] { chart.CoordinateX.Min, chart.CoordinateX.Max, chart.CoordinateY.Min, chart.CoordinateY.Max });
            // A spacing of 40 is rounded up to ticks every 50.
            Assert.Equal(50, chart.CoordinateY.GraduationKeta * chart.CoordinateY.Pich);
            // chartPoints holds each point in pixels, as the two axes' ToCoordinate give it, so
            // point 1, which is (2, 370), is mapped through both axes.
            Assert.Equal(new Point(chart.CoordinateX.ToCoordinate(2), chart.CoordinateY.ToCoordinate(370)), line.chartPoints[1]);

            GroupBox legend = Controls.Find<GroupBox>(chart, "ExplanationGroup");
            // The legend's labels sit in the group box's first child, one for each series with an
            // ExplanatoryNote, in the order the series were added; the GraphLine adds none.
            Label[] notes = legend.Controls[0].Controls.Cast<Label>().ToArray();
            Assert.True(legend.Visible);
            Assert.Equal(new[] { "たしざん", "a much longer legend name" }, notes.Select(l => l.Text));
            // The box must be wider than its longest label, so the long note fits.
            Assert.True(legend.Width > notes.Max(l => l.Width));

            // An X axis too short for one tick's room is drawn with no tick instead of failing.
            form.ClientSize = new Size(100, 500);
            chart.Draw();
            // Paints at the narrow width; the test passes as long as neither call throws.
            chart.Refresh();
        }

        [Fact]
        public void BandsCoverTheRangeBetweenTheirValues()
        {
            GraphXY line = new GraphXY(new double[] { 0, 10 }, new double[] { 0, 10 }, Color.Red);
            // Two values on Y make three horizontal bands with three colours; one value on X makes
            // two vertical bands with two.
            GraphBGColor horizontal = new GraphBGColor(new double[] { 2, 5 }, true, new[] { Color.Gold, Color.Pink, Color.Gray });
            GraphBGColor vertical = new GraphBGColor(new double[] { 4 }, false, new[] { Color.Gold, Color.Pink });
            // The bands stretch across the line's range, 0 to 10, on the other axis.
            Draw(horizontal, vertical, line);

            CoordinateX x = chart.CoordinateX;
            CoordinateY y = chart.CoordinateY;
            int left = x.ToCoordinate(0), right = x.ToCoordinate(10), bottom = y.ToCoordinate(0), top = y.ToCoordinate(10);
            // Rectangles are in chart pixels measured upward, so each height is the upper edge
            // minus the lower one. The bands are listed lowest value first.
            Assert.Equal(new[]
            {
                new Rectangle(left, bottom, right - left, y.ToCoordinate(2) - bottom),
                new Rectangle(left, y.ToCoordinate(2), right - left, y.ToCoordinate(5) - y.ToCoordinate(2)),
                new Rectangle(left, y.ToCoordinate(5), right - left, top - y.ToCoordinate(5)),
            }, horizontal.rectangles);
            Assert.Equal(new[]
            {
                new Rectangle(left, bottom, x.ToCoordinate(4) - left, top - bottom),
                new Rectangle(x.ToCoordinate(4), bottom, right - x.ToCoordinate(4), top - bottom),
            }, vertical.rectangles);
            // At (7, 1) the horizontal band is the lowest one, Gold, and the vertical band is the
            // second one, Pink, past X = 4. Finding Pink shows that the vertical bands, added
            // later, paint over the horizontal ones.
            Assert.True(PaintedNear(Color.Pink, x.ToCoordinate(7), y.ToCoordinate(1)));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CategoryBarsAndTicksStandAtTheirOwnIndex(bool alongX)
        {
            string[] labels = { "a", "b", "c", "d" };
            double[] values = { 3, 7, 5, 2 };
            GraphHistogram bars = alongX ? new GraphHistogram(labels, values, Color.Orange) : new GraphHistogram(values, labels, Color.Orange);
            // category is the axis that carries the labels; other is the axis that carries the
            // values.
            Coordinate category = alongX ? (Coordinate)chart.CoordinateX : chart.CoordinateY;
            Coordinate other = alongX ? (Coordinate)chart.CoordinateY : chart.CoordinateX;
            // The category axis draws its ticks in Magenta so that the pixel checks below can find
            // them apart from the orange bars.
            category.GraduationLineColor = Color.Magenta;
            Draw(bars);

            Assert.Equal(labels, category.Labels);
            // The pixel position of the value axis's origin, where the category ticks start; each
            // tick must reach 5 pixels in from it.
            int axis = other.ToCoordinate(other.Origin.Value);
            for (int i = 0; i < labels.Length; i++)
            {
                // Category i sits at ToCoordinate(i), the same position as bar i, so each bar and
                // its tick line up by index.
                int position = category.ToCoordinate(i);
                Assert.Equal(position, alongX ? bars.chartPoints[i].X : bars.chartPoints[i].Y);
                Assert.True(alongX ? PaintedNear(Color.Magenta, position, axis + 5) : PaintedNear(Color.Magenta, axis + 5, position));
            }

            // No categories at all draw an empty chart.
            Draw(alongX ? new GraphHistogram(new string[0], new double[0], Color.Orange) : new GraphHistogram(new double[0], new string[0], Color.Orange));
            // Painting the empty chart must not throw, and the category axis is left with an empty
            // label list rather than the previous one.
            chart.Refresh();
            Assert.Empty(category.Labels);
        }

        [Fact]
        public void DesignerEditsTheSeriesListWithTheFourSeriesTypes()
        {
            // The editor declared for GraphListClass, the type of the series list.
            object editor = TypeDescriptor.GetEditor(typeof(GraphListClass), typeof(UITypeEditor));

            Assert.Equal("GraphCollectionEditor", editor.GetType().Name);
            // The editor's item-type list and its create method are not public, so they are
            // reached by reflection.
            MethodInfo newItemTypes = editor.GetType().GetMethod("CreateNewItemTypes", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(new[] { typeof(GraphXY), typeof(GraphHistogram), typeof(GraphLine), typeof(GraphBGColor) }, newItemTypes.Invoke(editor, null));
            // The add-item menu creates each of them.
            MethodInfo create = editor.GetType().GetMethod("CreateInstance", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (Type type in (Type[])newItemTypes.Invoke(editor, null))
            {
                // For each listed type, the editor must return an object of exactly that type.
                Assert.IsType(type, create.Invoke(editor, new object[] { type }));
            }
        }
    }
}
