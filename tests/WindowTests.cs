/*
 * xUnit tests that drive the program's windows without a person: the challenger selection dialog,
 * the records window with its charts and tables, and the drill window's title and countdown. Drill
 * records results straight through RecordResult instead of running a drill. CloseWhenOpen shuts
 * the modal windows that the dialog's buttons open, so that PerformClick returns. Tests that write
 * files run inside a WorkDir.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GraphLibrary;
using Xunit;

namespace CalcLesson.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Static and moved on one hour by each Drill call, so history entries are an hour apart in
        /// recording order; every test in the class shares it.
        /// </summary>
        private static DateTime clock = new DateTime(2026, 12, 1);

        // Records one drill of the given questions, as the main window does after QuestionDialog.
        private static void Drill(UserProperty user, CalcType type, int time, params int[] failedIds)
        {
            TestCase testCase = new TestCase();
            testCase.calcType = type;
            // Uses questions 0 to 11 only, each taking time + 100 ms × ID; with time 1000,
            // question 11 takes 2100 ms.
            for (int id = 0; id < 12; id++)
            {
                Question q = testCase.CreateQuestion(id);
                q.TimeRecord = time + id * 100;
                q.bFailed = failedIds.Contains(id);
                testCase.QuestionList.Add(q);
            }
            // The total passed in is time × 12, not the sum of the question times.
            SelectChallengerDialog.RecordResult(user.AllTestResult[(int)type], testCase, time * 12);
            // Replaces the time just recorded with the next clock value, so a drill's time does
            // not depend on when the test runs.
            user.AllTestResult[(int)type].History.Last().Time = clock = clock.AddHours(1);
        }

        // Closes the next window other than the owner that opens while a modal call runs.
        private static void CloseWhenOpen(Form owner)
        {
            // A Windows Forms Timer ticks on the UI thread, which keeps handling messages while
            // the modal window runs, so the tick can find that window and close it.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Skips the owner and hidden forms; if no other window is open yet, the next tick
                // looks again.
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner && f.Visible);
                if (open != null)
                {
                    // Disposed before closing, so each timer closes one window only.
                    timer.Dispose();
                    open.Close();
                }
            };
            timer.Start();
        }

        [Fact]
        public void MainWindowListsChallengersAndTheirOftenMissedQuestions()
        {
            using (new WorkDir())
            {
                ApplicationSettings settings = new ApplicationSettings();
                settings.Challengers.Add("Ann");
                // The settings file lists Ann, and the dialog fills its name box from it when it
                // loads.
                SelectChallengerDialog.WriteXml(SelectChallengerDialog.SettingsFileName, settings);
                UserProperty ann = SelectChallengerDialog.LoadChallenger("Ann");
                // One multiplication drill in which question 4 fails.
                Drill(ann, CalcType.Multiple, 1000, 4);
                SelectChallengerDialog.WriteXml(UserProperty.GetUserPropertyFileName("Ann"), ann);

                using (SelectChallengerDialog dialog = new SelectChallengerDialog())
                {
                    dialog.Show();
                    ComboBox names = Controls.Find<ComboBox>(dialog, "comboBoxName");
                    ComboBox kinds = Controls.Find<ComboBox>(dialog, "comboCalcType");
                    ListBox sorted = Controls.Find<ListBox>(dialog, "listSorted");
                    Assert.Equal(new object[] { "Ann" }, names.Items.Cast<object>());
                    Assert.Equal(Enumerable.Range(0, 6).Select(i => CalcTypeClass.ToString((CalcType)i)), kinds.Items.Cast<object>().Select(k => k.ToString()));

                    names.Text = "Ann";
                    // All twelve multiplication questions Ann tried are listed, with question 4
                    // first at 100 % because it failed its only try.
                    Assert.Equal(12, sorted.Items.Count);
                    Assert.Equal("5 × 1 ＝ ？　まちがい 100%", sorted.Items[0]);
                    kinds.SelectedIndex = (int)CalcType.Add;
                    // Ann has no addition tries, so switching the kind empties the list.
                    Assert.Empty(sorted.Items);

                    // An empty name starts nothing; a new name is created and listed.
                    names.Text = "";
                    CloseWhenOpen(dialog);
                    Controls.Find<Button>(dialog, "buttonRecord").PerformClick();
                    // Only the two earlier files exist, so the empty name created no challenger.
                    Assert.Equal(new[] { "ApplicationSettings.xml", "Challenger_Ann.xml" }, Directory.GetFiles(".").Select(Path.GetFileName).OrderBy(f => f));

                    names.Text = "Bob";
                    CloseWhenOpen(dialog);
                    // A new name writes Challenger_Bob.xml, adds Bob to the settings file and adds
                    // him to the name box.
                    Controls.Find<Button>(dialog, "buttonRecord").PerformClick();
                    Assert.True(File.Exists("Challenger_Bob.xml"));
                    Assert.Equal(new[] { "Ann", "Bob" }, SelectChallengerDialog.ReadXml<ApplicationSettings>(SelectChallengerDialog.SettingsFileName).Challengers);
                    Assert.Equal(new object[] { "Ann", "Bob" }, names.Items.Cast<object>());
                }
            }
        }

        [Fact]
        public void RecordsWindowFillsBothChartsAndBothTables()
        {
            UserProperty user = new UserProperty();
            user.CreateNewUser("Ann");
            // One addition drill, then two multiplication drills, with question 3 failing in the
            // first of those.
            Drill(user, CalcType.Add, 2500);
            Drill(user, CalcType.Multiple, 1200, 3);
            Drill(user, CalcType.Multiple, 900);

            using (ChallengerDialog dialog = new ChallengerDialog())
            {
                dialog.InitDialog(ref user);
                dialog.Show();
                Application.DoEvents();

                GraphControl record = Controls.Find<GraphControl>(dialog, "RecordChart");
                // One background band series, plus one line for each kind that has drills, in enum
                // order with Multiple first.
                Assert.Single(record.GraphList.OfType<GraphBGColor>());
                GraphXY[] lines = record.GraphList.OfType<GraphXY>().ToArray();
                Assert.Equal(new[] { "かけざん", "たしざん" }, lines.Select(g => g.ExplanatoryNote));
                // X numbers all drills together in time order: the addition drill is 1 and the two
                // multiplication drills are 2 and 3.
                Assert.Equal(new double[] { 2, 3 }, lines[0].PointX);
                Assert.Equal(new double[] { 1 }, lines[1].PointX);

                TableLayoutPanel levels = Controls.Find<TableLayoutPanel>(dialog, "tableCalcTypeLevel");
                Assert.Equal("かけざん", levels.GetControlFromPosition(0, 0).Text);
                Assert.Equal("たまご(てすとまち 69)", levels.GetControlFromPosition(1, 0).Text);
                Assert.Equal("かんたん ひきざん", levels.GetControlFromPosition(0, 5).Text);
                TableLayoutPanel description = Controls.Find<TableLayoutPanel>(dialog, "tableLevelDescription");
                Assert.Equal("(1びょう～1.5びょう)", description.GetControlFromPosition(1, 1).Text);
                Assert.Equal("（ぜんぶおわっていない）", description.GetControlFromPosition(1, 6).Text);
                // Both group boxes show their rows.
                Assert.True(Controls.Find<GroupBox>(dialog, "groupCalcTypeLevel").Height > levels.GetControlFromPosition(0, 0).Bottom);
                Assert.True(Controls.Find<GroupBox>(dialog, "groupLevelDescription").Height < dialog.ClientSize.Height / 2);

                GraphControl each = Controls.Find<GraphControl>(dialog, "EachTypeChart");
                // The weak-question chart starts on Multiple and shows ten bars, one for each
                // label.
                Assert.Equal("にがてなかけざん(10)", each.Title);
                GraphHistogram bars = each.GraphList.OfType<GraphHistogram>().Single();
                Assert.Equal(10, bars.Labels.Length);
                Assert.Equal("3 × 2 ＝ ？", bars.Labels[9]);

                // Changing the kind redraws the chart with the addition questions.
                Controls.Find<ComboBox>(dialog, "comboCalcType").SelectedIndex = (int)CalcType.Add;
                Assert.Equal("にがてなたしざん(10)", each.Title);
                Assert.Equal("3 ＋ 2 ＝ ？", each.GraphList.OfType<GraphHistogram>().Single().Labels[9]);
            }
        }

        [Fact]
        public void DrillWindowTitleNamesTheKind()
        {
            TestCase testCase = new TestCase();
            testCase.calcType = CalcType.EasySub;
            // A record built with the true flag, from which 25 questions are drawn.
            testCase.InitQuestionList(new TestResult(CalcType.EasySub, true), 25);
            using (QuestionDialog dialog = new QuestionDialog())
            {
                dialog.InitDialog(testCase, "Ann");
                Assert.Equal("かんたん ひきざん に ちょうせん！", dialog.Text);

                // Enter during the countdown, before the first question, judges nothing.
                TextBox answer = Controls.Find<TextBox>(dialog, "TextBoxAnswer");
                answer.Text = "5";
                // OnKeyPress is protected, so reflection delivers Enter to the answer box as if it
                // had been typed.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(answer, new object[] { new KeyPressEventArgs('\r') });
                Assert.Equal("5", answer.Text);
                Assert.False(Controls.Find<Label>(dialog, "LabelMistake").Visible);
            }
        }
    }
}
