/*
 * xUnit tests of the drill data model: building a new user's six result records, upgrading a
 * four-kind record, choosing questions from average times, sorting questions by failure rate,
 * recording a finished drill, and saving and loading a challenger as XML. They read and write the
 * model's public arrays directly, indexed by question ID from 0 to 80. The file test runs inside a
 * WorkDir so its XML files land in an empty folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace CalcLesson.Tests
{
    public class CalcLessonTests
    {
        /// <summary>
        /// The two kinds whose carrying questions the tests expect to start at zero time.
        /// </summary>
        private static bool IsEasy(CalcType type)
        {
            return type == CalcType.EasyAdd || type == CalcType.EasySub;
        }

        [Fact]
        public void CreateNewUserGivesSixKindsWithEasyCarryingQuestionsAtZero()
        {
            UserProperty user = new UserProperty();
            user.CreateNewUser("Ann");

            Assert.Equal(6, user.AllTestResult.Length);
            for (int kind = 0; kind < 6; kind++)
            {
                TestResult result = user.AllTestResult[kind];
                Assert.Equal((CalcType)kind, result.TestType);
                for (int id = 0; id < 81; id++)
                {
                    // In the easy kinds, a question that Question.isOverFlow flags starts at 0.
                    // Every other question of every kind starts at AverageTimeMax.
                    bool startsAtZero = IsEasy(result.TestType) && Question.isOverFlow(id);
                    Assert.Equal(startsAtZero ? 0 : TestResult.AverageTimeMax, result.AverageTime[id]);
                }
            }
        }

        [Fact]
        public void UpdateChallengerDataV1ToV2AddsTheEasyKindsAndKeepsTheOldFour()
        {
            UserProperty user = new UserProperty("Ann");
            // A four-element array holding only the kinds below EasyAdd stands for an old record.
            user.AllTestResult = new TestResult[4];
            for (CalcType type = CalcType.Multiple; type < CalcType.EasyAdd; type++)
            {
                user.AllTestResult[(int)type] = new TestResult(type);
            }
            user.AllTestResult[1].History.Add(new ResultHistory(DateTime.Now, 1200, 25, 30000));
            // Array Clone is shallow, so old holds the same TestResult objects. The check at 320
            // passes when the upgrade leaves the first four entries in place.
            TestResult[] old = (TestResult[])user.AllTestResult.Clone();

            user.UpdateChallengerDataV1ToV2();
            // Snapshot after one upgrade, so the second call can be shown to change nothing.
            TestResult[] updated = (TestResult[])user.AllTestResult.Clone();
            user.UpdateChallengerDataV1ToV2();

            Assert.Equal(6, user.AllTestResult.Length);
            Assert.Equal(old, user.AllTestResult.Take(4));
            Assert.Single(user.AllTestResult[1].History);
            Assert.Equal(CalcType.EasyAdd, user.AllTestResult[4].TestType);
            Assert.Equal(CalcType.EasySub, user.AllTestResult[5].TestType);
            // Question 80 of the new EasySub record starts at 0, which by the rule checked at 297
            // makes it a carrying question.
            Assert.Equal(0, user.AllTestResult[5].AverageTime[80]);
            // A second run leaves a six-kind record as it is.
            Assert.Equal(updated, user.AllTestResult);
        }

        [Fact]
        public void InitQuestionListTakesTheSlowestQuestionsFirst()
        {
            TestResult result = new TestResult(CalcType.Multiple);
            // Times rise with the ID, from 1000 ms for question 0 to 1080 ms for question 80, so
            // the five slowest are questions 76 to 80.
            for (int id = 0; id < 81; id++)
            {
                result.AverageTime[id] = 1000 + id;
            }
            int[] slowest = { 76, 77, 78, 79, 80 };
            TestCase testCase = new TestCase();
            testCase.calcType = CalcType.Multiple;

            testCase.InitQuestionList(result, 5);
            // Only which IDs are chosen is checked, not their order, so the IDs are sorted before
            // comparing.
            Assert.Equal(slowest, testCase.QuestionList.Select(q => q.ID).OrderBy(id => id));

            // All of one time level at once: the three slowest and a random two of the 1000 ms ones.
            for (int id = 0; id < 78; id++)
            {
                // Questions 78, 79 and 80 keep 1078, 1079 and 1080 ms, above the 1000 ms tie.
                result.AverageTime[id] = 1000;
            }
            // Emptied so that the checks below see only the second call's questions.
            testCase.QuestionList.Clear();
            testCase.InitQuestionList(result, 5);
            // Five distinct IDs show that no question from the tie is picked twice.
            Assert.Equal(5, testCase.QuestionList.Select(q => q.ID).Distinct().Count());
            Assert.Equal(new[] { 78, 79, 80 }, testCase.QuestionList.Select(q => q.ID).Where(id => id >= 78).OrderBy(id => id));
        }

        [Theory]
        [InlineData(CalcType.EasyAdd)]
        [InlineData(CalcType.EasySub)]
        public void InitQuestionListAsksNoCarryingQuestionForTheEasyKinds(CalcType type)
        {
            TestCase testCase = new TestCase();
            testCase.calcType = type;

            // Asking for all 81 questions yields 36, because a question with carrying is never
            // asked, whether it is marked by bOverflow or by Question.isOverFlow on its ID.
            testCase.InitQuestionList(new TestResult(type, true), 81);

            Assert.Equal(36, testCase.QuestionList.Count);
            Assert.DoesNotContain(testCase.QuestionList, q => q.bOverflow || Question.isOverFlow(q.ID));
        }

        [Fact]
        public void SortQuestionByFailedPercentageOrdersByFailureRate()
        {
            TestResult result = new TestResult(CalcType.Multiple);
            // Question 9 has 0 failures in 5 tries (0.0), question 3 has 1 in 4 (0.25), and
            // question 7 has 2 in 2 (1.0). Untried questions are left out, so three entries come
            // back, highest rate first.
            result.TryCount[9] = 5;
            result.TryCount[3] = 4;
            result.FailedCount[3] = 1;
            result.TryCount[7] = 2;
            result.FailedCount[7] = 2;
            TestCase testCase = new TestCase();
            testCase.calcType = CalcType.Multiple;
            List<KeyValuePair<double, Question>> sorted = new List<KeyValuePair<double, Question>>();

            // The entries are filled into sorted through ref, and the return value is their count,
            // 3.
            int count = testCase.SortQuestionByFailedPercentage(result, ref sorted);

            Assert.Equal(3, count);
            Assert.Equal(new[] { 7, 3, 9 }, sorted.Select(p => p.Value.ID));
            Assert.Equal(new[] { 1.0, 0.25, 0.0 }, sorted.Select(p => p.Key));
            // The entry at index 1 is question 3, whose multiplication text is checked here.
            Assert.Equal("4 × 1 ＝ ？", sorted[1].Value.Expression);
        }

        [Fact]
        public void RecordResultCountsTriesFailuresRunningAverageAndHistory()
        {
            TestResult test = new TestResult(CalcType.Add);
            // Question 5 already has one try averaging 2000 ms. A new 1000 ms try gives (2000 × 1
            // + 1000) / 2 = 1500.
            test.TryCount[5] = 1;
            test.AverageTime[5] = 2000;
            TestCase testCase = new TestCase();
            testCase.calcType = CalcType.Add;
            Question tried = testCase.CreateQuestion(5);
            tried.TimeRecord = 1000;
            tried.bFailed = true;
            // Question 8 has no earlier try, so its 3000 ms becomes its average outright. Question
            // 6 is not in the drill, so it keeps 0 tries and AverageTimeMax.
            Question first = testCase.CreateQuestion(8);
            first.TimeRecord = 3000;
            testCase.QuestionList.Add(tried);
            testCase.QuestionList.Add(first);

            // The 4000 passed in is stored as the history's total time. The average of 2000 equals
            // both 4000 / 2 and the mean of 1000 and 3000.
            SelectChallengerDialog.RecordResult(test, testCase, 4000);

            Assert.Equal(new[] { 2, 1, 0 }, new[] { test.TryCount[5], test.TryCount[8], test.TryCount[6] });
            Assert.Equal(new[] { 1, 0 }, new[] { test.FailedCount[5], test.FailedCount[8] });
            Assert.Equal(new[] { 1500, 3000, TestResult.AverageTimeMax }, new[] { test.AverageTime[5], test.AverageTime[8], test.AverageTime[6] });
            ResultHistory history = Assert.Single(test.History);
            Assert.Equal(new[] { 2000, 2, 4000 }, new[] { history.Average, history.QuestionCount, history.TotalTime });
        }

        [Fact]
        public void ChallengerIsSavedAndReadBackThroughTheWindowsFileCode()
        {
            // The first load writes Challenger_Ann.xml into the empty folder, and leaving the
            // block deletes that folder.
            using (new WorkDir())
            {
                // Loading a name that has no file creates a new six-kind user and writes its file.
                UserProperty ann = SelectChallengerDialog.LoadChallenger("Ann");
                Assert.True(File.Exists("Challenger_Ann.xml"));
                DateTime time = new DateTime(2026, 12, 1, 10, 0, 0);
                ann.AllTestResult[1].History.Add(new ResultHistory(time, 1200, 25, 30000));
                ann.AllTestResult[1].TryCount[3] = 2;
                ann.AllTestResult[1].FailedCount[3] = 1;
                ann.AllTestResult[1].AverageTime[3] = 1500;
                // Writes to the path that LoadChallenger reads, so the next load sees these edits.
                SelectChallengerDialog.WriteXml(UserProperty.GetUserPropertyFileName("Ann"), ann);

                UserProperty back = SelectChallengerDialog.LoadChallenger("Ann");

                Assert.Equal("Ann", back.UserName);
                Assert.Equal(ann.AllTestResult.Select(r => r.TestType), back.AllTestResult.Select(r => r.TestType));
                TestResult add = back.AllTestResult[1];
                Assert.Equal(new[] { 2, 1, 1500 }, new[] { add.TryCount[3], add.FailedCount[3], add.AverageTime[3] });
                // Compares the whole EasyAdd time array, so its zeroed carrying questions must
                // survive the round trip.
                Assert.Equal(ann.AllTestResult[4].AverageTime, back.AllTestResult[4].AverageTime);
                Assert.Equal(time, Assert.Single(add.History).Time);

                // A file from the four-kind version is brought up to six kinds when read.
                UserProperty old = new UserProperty("Bob");
                // Take(4) keeps Ann's first four records; only the array's length marks this as an
                // old file.
                old.AllTestResult = ann.AllTestResult.Take(4).ToArray();
                SelectChallengerDialog.WriteXml(UserProperty.GetUserPropertyFileName("Bob"), old);
                Assert.Equal(6, SelectChallengerDialog.LoadChallenger("Bob").AllTestResult.Length);
            }
        }
    }
}
