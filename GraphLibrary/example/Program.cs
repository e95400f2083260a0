/*
 * Builds a window holding three charts in a two-by-two table and fills them when the form loads.
 * One chart spans the top row and holds lines, straight marker lines and background bands; two bar
 * charts share the bottom row. Each chart goes through the same sequence: ClearAllGraphs empties
 * it, AddGraph adds the series, and Draw renders them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GraphLibrary;

namespace GraphExample
{
    // GraphLibrary's example: each series type on a GraphControl, filled as CalcLesson fills its charts.
    static class Program
    {
        /// <summary>
        /// A TableLayoutPanel puts each added control in the next free cell. The call order
        /// therefore sets the layout: the first chart, given a column span of 2, takes the whole
        /// top row, and the next two share the second row.
        /// </summary>
        static GraphControl AddChart(TableLayoutPanel table, string title)
        {
            GraphControl chart = new GraphControl();
            chart.Dock = DockStyle.Fill;
            chart.Title = title;
            table.Controls.Add(chart);
            return chart;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "GraphLibrary";
            form.ClientSize = new Size(900, 640);
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.RowCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            form.Controls.Add(table);

            GraphControl lines = AddChart(table, "GraphXY, GraphLine and GraphBGColor");
            table.SetColumnSpan(lines, 2);
            GraphControl barsX = AddChart(table, "GraphHistogram, labels along X");
            GraphControl barsY = AddChart(table, "GraphHistogram, labels along Y");

            // Runs once, when the form is first shown and before it becomes visible.
            form.Load += delegate
            {
                double[] x = { 0, 1, 2, 3, 4, 5, 6 };
                lines.CoordinateX.Title = "day";
                lines.CoordinateY.Title = "seconds";
                lines.ClearAllGraphs();
                // With true, the boundaries 2 and 5 split the Y range into three bands, so three
                // colours are given: below 2, from 2 to 5, and above 5.
                lines.AddGraph(new GraphBGColor(new double[] { 2, 5 }, true, new Color[] { Color.LightGreen, Color.LightYellow, Color.MistyRose }));
                GraphXY first = new GraphXY(x, new double[] { 1, 3, 2, 5, 4, 7, 6 }, Color.Red);
                first.ExplanatoryNote = "first";
                lines.AddGraph(first);
                GraphXY second = new GraphXY(x, new double[] { 6, 5, 5, 3, 2, 2, 1 }, Color.Blue, DashStyle.Dash);
                second.ExplanatoryNote = "second";
                lines.AddGraph(second);
                // true draws a horizontal line at Y = 4; the false on the next line draws a
                // vertical line at X = 2.5.
                lines.AddGraph(new GraphLine(4, true, Color.Green));
                lines.AddGraph(new GraphLine(2.5, false, Color.Purple));
                lines.Draw();

                string[] labels = { "apple", "banana", "cherry", "grape" };
                barsX.ClearAllGraphs();
                // Putting the labels first places the categories along X; swapping the arguments
                // at 261 lays the same bars along Y.
                barsX.AddGraph(new GraphHistogram(labels, new double[] { 3, 7, 5, 2 }, Color.Orange));
                barsX.Draw();

                barsY.ClearAllGraphs();
                barsY.AddGraph(new GraphHistogram(new double[] { 3, 7, 5, 2 }, labels, Color.SteelBlue));
                barsY.Draw();
            };
            Application.Run(form);
        }
    }
}
