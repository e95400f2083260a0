/*
 * TestCase holds a CalcType that chooses which Question subclass CreateQuestion builds from an id.
 * Its other methods read a TestResult whose arrays (AverageTime, TryCount, FailedCount) are
 * indexed by that same id, and they call CreateQuestion for each id they pick, so calcType must be
 * set first. InitQuestionList picks a session's questions, taking the largest average times first,
 * and appends them to QuestionList in random order. The two Sort methods clear a caller's list and
 * fill it with (score, question) pairs in descending score order, returning how many they added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalcLesson
{
    public enum CalcType
    {
        Multiple, // 掛け算
        Add,      // 足し算
        Sub,      // 引き算
        Divide,   // 割り算
        EasyAdd,  // 足し算 繰り上がり無し
        EasySub,  // 引き算 繰り上がり無し
        End
    }

    // 出題方法を分離する
    public class TestCase
    {
        public CalcType calcType;

        /// <summary>
        /// EasyAdd and EasySub build the same objects as Add and Sub; the carry filtering happens
        /// in InitQuestionList. End or any unlisted value returns null.
        /// </summary>
        public Question CreateQuestion(int id)
        {
            switch (calcType)
            {
                case CalcType.Multiple:
                    return new QuestionMultiple(id);
                case CalcType.Add:
                    return new QuestionAdd(id);

                case CalcType.Sub:
                    return new QuestionSub(id);

                case CalcType.Divide:
                    return new QuestionDivide(id);

                case CalcType.EasyAdd:
                    return new QuestionAdd(id);

                case CalcType.EasySub:
                    return new QuestionSub(id);
            }
            return null;
        }

        // 出題する問題のリスト
        public List<Question> QuestionList = new List<Question>();

        /// <summary>
        /// Takes distinct AverageTime values from largest down and gathers every id sharing each
        /// value. Groups are added whole until one would overfill; then random members of that
        /// group fill the remaining slots. With fewer usable ids the list ends up shorter. The
        /// method always returns true, and it appends to QuestionList without clearing it.
        /// </summary>
        public bool InitQuestionList(TestResult testResult, int NumberOfQuestions)
        {
            Random rand = new Random();
            List<Question> SortedAverageTimeList = new List<Question>();

            HashSet<int> tmpavgtimeList = new HashSet<int>(testResult.AverageTime);

            // The HashSet removes duplicate times, so each time value is processed once even when
            // many ids share it. Max plus Remove walks the values in descending order.
            while (tmpavgtimeList.Count > 0)
            {
                if (SortedAverageTimeList.Count >= NumberOfQuestions)
                {
                    break;
                }

                int time = tmpavgtimeList.Max();
                tmpavgtimeList.Remove(time);

                List<Question> tmpQ = new List<Question>();
                for (int id = 0; id < testResult.AverageTime.Length; id++)
                {
                    if (testResult.AverageTime[id] == time)
                    {
                        Question q = CreateQuestion(id);
                        // The skip happens before the count check, so in Easy modes a group can
                        // yield fewer questions than ids with that time.
                        if ((calcType == CalcType.EasyAdd || calcType == CalcType.EasySub) && q.bOverflow)
                        {
                            // 繰り上がり付き足し算、繰り下がり付き引き算は無視する
                            continue;
                        }
                        tmpQ.Add(q);
                    }
                }

                // Example with 25 slots: a first group of 10 is added whole; a second group of 20
                // would make 30, so 15 of its 20 are picked at random and the loop stops.
                if (SortedAverageTimeList.Count + tmpQ.Count <= NumberOfQuestions)
                {
                    // 不足している場合はすべて足す
                    SortedAverageTimeList.AddRange(tmpQ);
                }
                else
                {
                    // 足し過ぎる場合、ランダムに間引く
                    while (SortedAverageTimeList.Count < NumberOfQuestions)
                    {
                        int index = rand.Next(tmpQ.Count);
                        SortedAverageTimeList.Add(tmpQ[index]);
                        tmpQ.RemoveAt(index);
                    }
                    break;
                }

            }

            // Drawing random indexes and removing them shuffles the picked questions, so the order
            // shown is not slowest first.
            while (SortedAverageTimeList.Count > 0)
            {
                int index = rand.Next(SortedAverageTimeList.Count);
                QuestionList.Add(SortedAverageTimeList[index]);
                SortedAverageTimeList.RemoveAt(index);
            }

            return true;
        }

        // 全問題の通算回答時間の平均で並べる
        // 回数が多くて正解した問題は平均時間が小さいはず。
        public int SortQuestionsByAverageTime(TestResult testResult, ref List<KeyValuePair<double, Question>> SortedQList)
        {
            SortedQList.Clear();

            // Times of 0 and of TestResult.AverageTimeMax are removed, so ids carrying either
            // value never appear in the result. TryCount must also be positive.
            HashSet<int> tmpavgtimeList = new HashSet<int>(testResult.AverageTime);
            tmpavgtimeList.Remove(0);
            tmpavgtimeList.Remove(TestResult.AverageTimeMax);
            while (tmpavgtimeList.Count > 0)
            {
                int time = tmpavgtimeList.Max();
                tmpavgtimeList.Remove(time);

                for (int i = 0; i < testResult.AverageTime.Length; i++)
                {
                    if (testResult.AverageTime[i] == time)
                    {
                        if (testResult.TryCount[i] > 0)
                        {
                            Question q = CreateQuestion(i);
                            // The integer time becomes the double key, so both sort methods can
                            // return the same pair type.
                            SortedQList.Add(new KeyValuePair<double, Question>(time, q));
                        }
                    }
                }
            }
            return SortedQList.Count;
        }

        public int SortQuestionByFailedPercentage(TestResult testResult, ref List<KeyValuePair<double, Question>> SortedQList)
        {
            SortedQList.Clear();

            int questionCount = testResult.AverageTime.Length;
            HashSet<double> tmpList = new HashSet<double>();
            for (int i = 0; i < testResult.TryCount.Length; i++)
            {
                if (testResult.TryCount[i] > 0)
                {
                    // The score is failures divided by tries; 1 failure in 4 tries gives 0.25. Ids
                    // never tried are skipped, so the division never divides by zero.
                    double val = testResult.FailedCount[i] / (double)(testResult.TryCount[i]);
                    tmpList.Add(val);
                }
            }

            while (tmpList.Count > 0)
            {
                double time = tmpList.Max();
                tmpList.Remove(time);

                for (int i = 0; i < questionCount; i++)
                {
                    if (testResult.TryCount[i] > 0)
                    {
                        double val = testResult.FailedCount[i] / (double)testResult.TryCount[i];
                        // Exact double equality works here because the value is recomputed with
                        // the same division as the stored key, so it gives the same bits for the
                        // same counts.
                        if (time == val)
                        {
                            Question q = CreateQuestion(i);
                            SortedQList.Add(new KeyValuePair<double, Question>(time, q));
                        }
                    }
                }
            }

            return SortedQList.Count;
        }
    }
}
