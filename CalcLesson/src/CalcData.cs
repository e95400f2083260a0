/*
 * Holds each user's drill records. UserProperty keeps one TestResult per CalcType, indexed by the
 * enum's integer value. CreateNewUser builds the full array, and UpdateChallengerDataV1ToV2
 * enlarges a shorter array by filling the EasyAdd-onward types. Each TestResult keeps three
 * parallel 81-slot arrays plus a list of ResultHistory entries.
 */
using System;
using System.Collections.Generic;

namespace CalcLesson
{
    public class ResultHistory
    {
        public DateTime Time;
        public int Average;
        public int QuestionCount;
        public int TotalTime;

        public ResultHistory()
        {
            
        }
        public ResultHistory(DateTime time, int avg, int qCount, int totalTime)
        {
            Time = time;
            Average = avg;
            QuestionCount = qCount;
            TotalTime = totalTime;
        }
    }

    public class TestResult
    {
        /// <summary>
        /// Marks slots with no recorded time. It is a public static, so changing it affects every
        /// TestResult constructed afterwards.
        /// </summary>
        public static int AverageTimeMax = int.MaxValue;

        public TestResult() : this(CalcType.Add) { }
        public TestResult(CalcType type) : this(type, false) { }
        public TestResult(CalcType type, bool bOverFlow)
        {
            TestType = type;
            AverageTime = new int[81];
            TryCount = new int[81];
            FailedCount = new int[81];

            for (int a = 0; a < 81; ++a)
            {
                // When bOverFlow is set, slots that Question.isOverFlow flags start at 0 instead
                // of AverageTimeMax; all other slots start at the maximum.
                AverageTime[a] = bOverFlow && Question.isOverFlow(a) ? 0 : AverageTimeMax;
            }

            for (int i = 0; i < 81; ++i)
            {
                TryCount[i] = 0;
            }

            for (int i = 0; i < 81; ++i)
            {
                FailedCount[i] = 0;
            }
        }

        public List<ResultHistory> History = new List<ResultHistory>();
        public CalcType TestType;
        public int[] AverageTime;
        public int[] TryCount;
        public int[] FailedCount;
    }

    public class UserProperty
    {
        public UserProperty()
        {

        }
        public UserProperty(string user)
        {
            UserName = user;
        }

        public string UserName = "";

        public TestResult[] AllTestResult;

        public void CreateNewUser(string user)
        {
            UserName = user;
            // Sized to CalcType.End, so every value below End is a valid index; slots whose values
            // fall below Multiple are not filled by either loop and stay null.
            AllTestResult = new TestResult[(int)CalcType.End];

            // Drill types from Multiple up to EasyAdd get plain records; EasyAdd up to End get
            // overflow-aware ones.
            for (CalcType calcMode = CalcType.Multiple; calcMode < CalcType.EasyAdd; ++calcMode)
            {
                AllTestResult[(int)calcMode] = new TestResult(calcMode);
            }
            for(CalcType calcMode = CalcType.EasyAdd; calcMode < CalcType.End; ++calcMode )
            {
                AllTestResult[(int)calcMode] = new TestResult(calcMode,true );
            }
        }

        public void UpdateChallengerDataV1ToV2()
        {
            // Records that already hold every drill type are left unchanged, so running this twice
            // does nothing.
            if(AllTestResult.Length >= (int)CalcType.End )
            {
                return;
            }
            // Array.Resize keeps existing elements at their indices and leaves the new slots null;
            // the loop then fills EasyAdd through End-1, replacing anything already at those
            // indices.
            Array.Resize(ref AllTestResult, (int)CalcType.End);
            for( CalcType calcMode = CalcType.EasyAdd; calcMode < CalcType.End; ++calcMode )
            {
                AllTestResult[(int)calcMode] = new TestResult(calcMode , true);
            }
        }

        public static string GetUserPropertyFileName(string user)
        {
            // For example, user "user1" gives "Challenger_user1.xml".
            return UserPropertyFilePrefix + user + UserPropertyFileSurfix;
        }

        public static string UserPropertyFilePrefix { get { return "Challenger_"; } }
        public static string UserPropertyFileSurfix { get { return ".xml"; } }
    }
}
