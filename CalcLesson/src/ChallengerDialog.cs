/*
 * Shows one learner's progress: a line chart of average answer time for each calculation type over
 * test rounds, a table of each type's current level, a legend of the level bands, and a histogram
 * of the slowest questions for the type picked in the combo box. InitDialog must hand in the
 * user's record before the chart's Load event, because RecordChart_Load reads it and drives the
 * first drawing of both charts and the level table. Both charts shade their background using
 * QuestionDialog.LevelTime, which is in milliseconds, while plotted values are in seconds.
 * Changing the combo selection redraws only the histogram.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using GraphLibrary;
using System.Drawing.Drawing2D;

namespace CalcLesson
{
    public partial class ChallengerDialog : Form
    {
        /// <summary>
        /// Attached to the level legend group and to every legend row except the last, which gets
        /// its own text.
        /// </summary>
        private const string TOOL_TIP =
          "すべての もんだいを せいげんじかんないに こたえることができると レベルがアップするよ。"
          + "みぎのひょうで にがてなもんだいをちぇっくしてね。";

        /// <summary>
        /// Keyed by CalcType. DrawResultChart looks up both dictionaries for every result that has
        /// history, so any type that can appear in AllTestResult needs an entry in each. The easy
        /// variants are told apart by a dashed line.
        /// </summary>
        private Dictionary<CalcType, Color> graphColor = new Dictionary<CalcType, Color>();
        private Dictionary<CalcType, DashStyle> graphStyle = new Dictionary<CalcType, DashStyle>();

        public ChallengerDialog()
        {
            graphColor.Add(CalcType.Add, Color.Red);
            graphColor.Add(CalcType.Sub, Color.Blue);
            graphColor.Add(CalcType.Multiple, Color.DarkOrange);
            graphColor.Add(CalcType.Divide, Color.Green);
            graphColor.Add(CalcType.EasyAdd, Color.DarkRed);
            graphColor.Add(CalcType.EasySub, Color.MidnightBlue);
            graphStyle.Add(CalcType.Add, DashStyle.Solid);
            graphStyle.Add(CalcType.Sub, DashStyle.Solid);
            graphStyle.Add(CalcType.Multiple, DashStyle.Solid);
            graphStyle.Add(CalcType.Divide, DashStyle.Solid);
            graphStyle.Add(CalcType.EasyAdd, DashStyle.Dash);
            graphStyle.Add(CalcType.EasySub, DashStyle.Dash);

            InitializeComponent();

            // Every kind from Multiple up to End is listed in the combo.
            for (CalcType type = CalcType.Multiple; type < CalcType.End; type++)
            {
                comboCalcType.Items.Add(new CalcTypeItem(type));
            }
            // Needs InitializeComponent to have run first, because it fills tableLevelDescription
            // and toolTip, which the designer creates.
            ShowLevelDiscription();
            toolTip.SetToolTip(this.groupLevelDescription, TOOL_TIP);
        }

        public void ShowLevelDiscription()
        {
            int checkMaxWidth = 0, checkTimeWidth = 0;
            int checkMaxHeight = 0;
            // Starts as the general hint and switches for the last level only.
            string toolTipText = TOOL_TIP;

            string unfinishedLevelDescription =
              "もんだいは ぜんぶで 81もん" + "(かんたんでは 36 もん)" + "あるよ。"
            + "すべての もんだいに こたえていないときは このレベルになるよ。";

            for (int i = 0; i < QuestionDialog.LevelString.Length; i++)
            {
                // The last entry of LevelString is the "not everything answered yet" level, so its
                // row explains that instead.
                if (i == QuestionDialog.LevelString.Length - 1)
                {
                    toolTipText = unfinishedLevelDescription;
                }
                
                Label check = (Label) this.tableLevelDescription.GetControlFromPosition(0, i);
                // Labels are reused if the cell is already filled, so calling this again only
                // refreshes text and colour. The tooltip is set only when a label is first
                // created.
                if (check == null)
                {
                    check = new Label();
                    check.AutoSize = true;
                    this.tableLevelDescription.Controls.Add(check, 0, i);
                    this.toolTip.SetToolTip(check, toolTipText);
                }
                check.Text = QuestionDialog.LevelString[i];
                check.BackColor = QuestionDialog.LevelColor[i];
                checkMaxWidth = Math.Max(checkMaxWidth, check.Width);
                // Only the last label's auto-sized height is kept. The second loop uses it for
                // every row.
                checkMaxHeight = check.Height;

                 check = (Label) this.tableLevelDescription.GetControlFromPosition(1, i);
                if (check == null)
                {
                    check = new Label();
                    check.AutoSize = true;
                    this.tableLevelDescription.Controls.Add(check, 1, i);
                    this.toolTip.SetToolTip(check, toolTipText);
                }
                check.Text = LevelFromTo(i);
                check.BackColor = QuestionDialog.LevelColor[i];
                checkTimeWidth = Math.Max(checkTimeWidth, check.Width);
            }

            // The second pass turns AutoSize off and gives each column one width, so rows line up
            // and the colour bars are even.
            for (int i = 0; i < QuestionDialog.LevelString.Length; i++)
            {
                Label check = (Label) this.tableLevelDescription.GetControlFromPosition(0, i);
                check.AutoSize = false;
                check.Width = checkMaxWidth;
                check.Height = checkMaxHeight;

                check = (Label)this.tableLevelDescription.GetControlFromPosition(1, i);
                check.AutoSize = false;
                check.Width = checkTimeWidth;
                check.Height = checkMaxHeight;
            }
        }

        UserProperty CurrentUserProperty;
        /// <summary>
        /// Stores the reference only; the ref adds nothing because the parameter is never
        /// reassigned. Call this before the dialog is shown.
        /// </summary>
        public void InitDialog(ref UserProperty CurrentUserProperty)
        {
            this.CurrentUserProperty = CurrentUserProperty;
        }

        private void RecordChart_Load(object sender, EventArgs e)
        {
            this.Text = "がんばってね。 "+ CurrentUserProperty.UserName + " さん";

            // Choosing the first item makes the histogram show something on open. Setting
            // SelectedIndex also fires comboCalcType_SelectedIndexChanged, so the histogram is
            // drawn once there and once more below.
            if (this.comboCalcType.SelectedIndex < 0)
            {
                this.comboCalcType.SelectedIndex = 0;
            }

            DrawResultChart();
            ShowLevelArea();

            DrawEachTypeChart();
        }

        /// <summary>
        /// Rebuilds the level table from scratch on each call, since it first removes all controls.
        /// It uses the same measure-then-fix-width two-pass layout as ShowLevelDiscription.
        /// </summary>
        private void ShowLevelArea()
        {
            this.tableCalcTypeLevel.Controls.Clear();

            int checkRow = 0;
            int checkValueMaxWidth = 0;
            int checkExpMaxWidth = 0;
            int checkMaxHeight = 0;
            foreach (TestResult value in CurrentUserProperty.AllTestResult)
            {
                string additional = "";
                // A type's level is set by its slowest question, the largest average time. One
                // slow question keeps the whole type at a lower level.
                int level = QuestionDialog.CalcLevel(value.AverageTime.Max());
                // When the maximum equals TestResult.AverageTimeMax, at least one question is
                // still unanswered. The count of such questions is added as "(てすとまち n)". For
                // example, three questions at the maximum give "(てすとまち 3)".
                if (value.AverageTime.Max() == TestResult.AverageTimeMax)
                {
                    int challenge = value.AverageTime.Count(a => a == TestResult.AverageTimeMax);
                    additional = "(てすとまち " + challenge + ")";
                }

                Label check = (Label) this.tableCalcTypeLevel.GetControlFromPosition(0, checkRow);
                if (check == null)
                {
                    check = new Label();
                    check.AutoSize = true;
                    this.tableCalcTypeLevel.Controls.Add(check, 0, checkRow);
                }
                check.Text = CalcTypeClass.ToString(value.TestType);
                check.BackColor = QuestionDialog.LevelColor[level];
                checkValueMaxWidth = Math.Max(checkValueMaxWidth, check.Width);
                checkMaxHeight = check.Height;

                check = (Label)this.tableCalcTypeLevel.GetControlFromPosition(1, checkRow);
                if (check == null)
                {
                    check = new Label();
                    check.AutoSize = true;
                    this.tableCalcTypeLevel.Controls.Add(check, 1, checkRow);
                }
                check.Text = QuestionDialog.LevelString[level] + additional;
                check.BackColor = QuestionDialog.LevelColor[level];
                checkExpMaxWidth = Math.Max(checkExpMaxWidth, check.Width);

                checkRow++;
            }

            // Same enumeration order as the first loop, so checkRow points at the labels just
            // filled.
            checkRow = 0;
            foreach (TestResult value in CurrentUserProperty.AllTestResult)
            {
                Label check = (Label) this.tableCalcTypeLevel.GetControlFromPosition(0, checkRow);
                check.AutoSize = false;
                check.Width = checkValueMaxWidth;
                check.Height = checkMaxHeight;

                check = (Label) this.tableCalcTypeLevel.GetControlFromPosition(1, checkRow);
                check.AutoSize = false;
                check.Width = checkExpMaxWidth;
                check.Height = checkMaxHeight;

                checkRow++;
            }
        }

        /// <summary>
        /// Builds the time range for a level from the millisecond thresholds. If LevelTime were
        /// {3000, 5000}, level 0 would give "(～3びょう)", level 1 "(3びょう～5びょう)" and level 2 "(5びょう～)".
        /// Any level above LevelTime.Length gives the "not finished" text.
        /// </summary>
        private string LevelFromTo(int level)
        {
            string from = "";
            string to = "";

            if (level > QuestionDialog.LevelTime.Length)
            {
                return "（ぜんぶおわっていない）";
            }

            if (level > 0 )
            {
                from = (QuestionDialog.LevelTime[level - 1] * 0.001) + "びょう";
            }
            if (level < (QuestionDialog.LevelTime.Length))
            {
                to = (QuestionDialog.LevelTime[level] * 0.001) + "びょう";
            }
            return ("(" + from + "～" + to + ")");
        }

        /// <summary>
        /// Puts every calculation type on one shared x-axis of test rounds. Its y values are
        /// average times in seconds, over level-coloured background bands.
        /// </summary>
        private void DrawResultChart()
        {
            RecordChart.ClearAllGraphs();
            double convertToSeconds = 0.001;

            // Used only as a sorted set of distinct timestamps; the int values are unused.
            SortedDictionary<DateTime, int> timeStamp = new SortedDictionary<DateTime, int>();

            foreach (TestResult value in CurrentUserProperty.AllTestResult)
            {
                List<ResultHistory> recordData = value.History;
                foreach (ResultHistory history in recordData)
                {
                    if (!timeStamp.ContainsKey(history.Time))
                    {
                        timeStamp.Add(history.Time, 0);
                    }
                }
            }
            List<DateTime> xAxis = timeStamp.Keys.ToList();
            double maxY = double.MinValue;
            double minY = double.MaxValue;
            List<GraphBase> graphElems = new List<GraphBase>();
            foreach (TestResult value in CurrentUserProperty.AllTestResult)
            {
                List<ResultHistory> recordData = value.History;
                if (recordData.Count <= 0)
                {
                    continue;
                }
                double[] y = new double[recordData.Count];
                double[] x = new double[recordData.Count];

                int counter = 0;
                foreach (ResultHistory history in recordData)
                {
                    // Each point's x is the 1-based position of its timestamp among all types'
                    // timestamps. If the distinct times are t1<t2<t3, a history at t2 plots at
                    // x=2, even if that type has no record at t1.
                    x[counter] = xAxis.IndexOf(history.Time) + 1;
                    y[counter] = history.Average * convertToSeconds;
                    counter++;
                }
                GraphXY current = new GraphXY(x, y, graphColor[value.TestType], graphStyle[value.TestType]);
                current.ExplanatoryNote = CalcTypeClass.ToString(value.TestType);
                graphElems.Add(current);
                // Converts back to milliseconds so the range can be compared with LevelTime.
                minY = Math.Min(minY, y.Min() / convertToSeconds);
                maxY = Math.Max(maxY, y.Max() / convertToSeconds);
            }

            // With no history at all, an empty chart is drawn. Returning here also avoids the band
            // logic, which needs real min and max values.
            if (graphElems.Count <= 0)
            {
                RecordChart.Draw();
                return ;
            }

            List<Color> ConvertColor = new List<Color>();
            List<double> ConvertY = new List<double>();

            // EdgeLevel ends as the highest index whose threshold is at or below maxY. Only
            // thresholds between minY and maxY become band borders.
            int EdgeLevel = -1;
            for (int i = 0; i < QuestionDialog.LevelTime.Length; i++)
            {
                if (maxY < QuestionDialog.LevelTime[i])
                {
                    continue;
                }

                EdgeLevel = Math.Max(EdgeLevel, i);

                // Example with thresholds a<b<c, minY between a and b, and maxY between b and c.
                // At i=0, EdgeLevel becomes 0 and a is skipped. At i=1, EdgeLevel becomes 1 and b
                // is added with LevelColor[1]. At i=2, c is skipped. LevelColor[2] is then added
                // below.
                if (minY > QuestionDialog.LevelTime[i])
                {
                    continue;
                }

                ConvertColor.Add(QuestionDialog.LevelColor[i]);
                ConvertY.Add(QuestionDialog.LevelTime[i] * convertToSeconds);
            }   
            // Adds the colour above the last border, so there is always one more colour than
            // borders. LevelColor needs at least LevelTime.Length+1 entries.
            ConvertColor.Add(QuestionDialog.LevelColor[EdgeLevel + 1]);

            GraphBGColor bgColor = new GraphBGColor(ConvertY.ToArray(), true, ConvertColor.ToArray());
            RecordChart.AddGraph(bgColor);

            foreach (GraphBase elem in graphElems)
            {
                RecordChart.AddGraph(elem);
            }
            RecordChart.Draw();
        }

        private void comboCalcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DrawEachTypeChart();
        }

        private GraphControl EachTypeChart;

        /// <summary>
        /// Shows the slowest questions, at most MOST_GRAPH_ELEM of them, for the selected type as a
        /// histogram with level bands. Every path returns true.
        /// </summary>
        private bool DrawEachTypeChart()
        {
            const int MOST_GRAPH_ELEM = 10;
            // Clearing and drawing first means an early return leaves an empty chart, not the
            // previous type's bars.
            this.EachTypeChart.ClearAllGraphs();
            this.EachTypeChart.Draw();

            if (this.comboCalcType.SelectedIndex < 0)
            {
                return true;
            }

            string sType = ((CalcTypeItem)this.comboCalcType.SelectedItem).ToString();
            CalcType ctype = ((CalcTypeItem)this.comboCalcType.SelectedItem).Value;

            List<KeyValuePair<double,Question>> TimeToQuestion = new List<KeyValuePair<double,Question>>();
            // Only the first result with the chosen type is used. If none matches, the list stays
            // empty and the chart stays blank.
            foreach(TestResult value in CurrentUserProperty.AllTestResult)
            {
                if (value.TestType == ctype)
                {
                    TestCase test = new TestCase();
                    test.calcType = value.TestType;
                    test.SortQuestionsByAverageTime(value, ref TimeToQuestion);                    
                    break;
                }
            }
            // Bars are capped at MOST_GRAPH_ELEM; with fewer questions, the array is only as long
            // as the list.
            int graphSize = Math.Min(MOST_GRAPH_ELEM, TimeToQuestion.Count);

            double[] y = new double[graphSize];
            string[] xLabels = new string[graphSize];
            // Fills from the last slot backwards. With 15 entries and a cap of 10, entries 0..9 go
            // to slots 9..0, so the first entry of the list becomes the rightmost bar and later
            // entries are dropped.
            int sortCount = graphSize - 1;
            const double ToSeconds = 1.0d / 1000.0f;
            foreach(KeyValuePair<double,Question> entry in TimeToQuestion)
            {
                xLabels[sortCount] = entry.Value.Expression;
                y[sortCount] = entry.Key * ToSeconds;
                sortCount--;
                if (sortCount < 0)
                {
                    break;
                }
            }
            if (y.Length <= 0)
            {
                return true;
            }

            GraphHistogram graph = new GraphHistogram(y, xLabels, Color.Red);
            graph.ExplanatoryNote = null;

            // Back in milliseconds for comparison with LevelTime, as in DrawResultChart.
            double minS = y.Min() / ToSeconds;
            double maxS = y.Max() / ToSeconds;
            List<Color> ConvertColor = new List<Color>();
            List<double> ConvertY = new List<double>();

            int EdgeLevel = -1;
            for (int i = 0; i < QuestionDialog.LevelTime.Length; i++)
            {
                if (maxS < QuestionDialog.LevelTime[i])
                {
                    continue;
                }

                EdgeLevel = Math.Max(EdgeLevel, i);

                if (minS > QuestionDialog.LevelTime[i])
                {
                    continue;
                }

                ConvertColor.Add(QuestionDialog.LevelColor[i]);
                ConvertY.Add(QuestionDialog.LevelTime[i] * ToSeconds);
            }
            // Same band rule as DrawResultChart, applied to the range of the bars shown.
            ConvertColor.Add(QuestionDialog.LevelColor[EdgeLevel + 1]);

            GraphBGColor bgColor = new GraphBGColor(ConvertY.ToArray(), false, ConvertColor.ToArray());
            // The number in the title is the cap, not how many bars were actually drawn.
            this.EachTypeChart.Title = "にがてな" + sType + "(" + MOST_GRAPH_ELEM + ")";
            this.EachTypeChart.ClearAllGraphs();
            this.EachTypeChart.AddGraph(bgColor);
            this.EachTypeChart.AddGraph(graph);
            this.EachTypeChart.Draw();
            return true;
        }
    }
}
