/*
 * Each Question subclass turns an id into two digits with i = id % 9 + 1 and j = id / 9 + 1, so
 * ids 0 to 80 give each pair from 1 to 9 once. The constructor then fills Expression and Answer.
 * Subtraction and division are built backward from a sum or product, so every answer is a whole
 * digit from 1 to 9. TestCase relies on bOverflow, which only the add and subtract constructors
 * set.
 */
using System;

namespace CalcLesson
{
    public class Question
    {
        public int ID;
        public string Expression;
        public int Answer;
        public int TimeRecord; // 解答にかかった時間を計測
        public bool bFailed;   // この問題はバツだったことがある。
        public bool bOverflow; // 繰り上がり

        /// <summary>
        /// Same digit decoding as the constructors: id 14 gives 6 and 2, sum 8, false; id 17 gives
        /// 9 and 2, sum 11, true.
        /// </summary>
        public static bool isOverFlow(int id)
        {
            int i = id % 9 + 1;
            int j = id / 9 + 1;

            int a = i + j;
            return (a > 9);
        }
    }

    class QuestionMultiple : Question
    {
        public QuestionMultiple(int id)
        {
            ID = id;
            int i = id % 9 + 1;
            int j = id / 9 + 1;
            Answer = i * j;
            Expression = String.Format("{0} × {1} ＝ ？", i, j);
        }
    }
    class QuestionAdd : Question
    {
        public QuestionAdd(int id)
        {
            ID = id;
            
            int i = id % 9 + 1;
            int j = id / 9 + 1;

            Answer = i + j;
            Expression = String.Format("{0} ＋ {1} ＝ ？", i, j);
            // A sum of 10 or more marks a carry, which TestCase uses to drop the question in
            // EasyAdd mode.
            bOverflow = (Answer > 9);
        }
    }
    class QuestionSub : Question
    {
        public QuestionSub(int id)
        {
            ID = id;
            
            int i = id % 9 + 1;
            int j = id / 9 + 1;

            // The minuend is i + j, so the answer is i. For id 14 the prompt is 8 ― 2 with answer
            // 6, and the overflow flag marks a borrow when the minuend passes 9.
            int BeforeAnswer = i + j;

            Answer = id % 9 + 1;
            Expression = String.Format("{0} ― {1} ＝ ？", BeforeAnswer, j);
            bOverflow = BeforeAnswer > 9;
        }
    }
    class QuestionDivide : Question
    {
        public QuestionDivide(int id)
        {
            ID = id;
            // The dividend is Answer × j, so the quotient is exact: id 14 gives Answer 6 and j 2,
            // and the prompt is 12 ÷ 2.
            Answer = id % 9 + 1;

            int j = id / 9 + 1;
            int i = Answer * j;

            Expression = String.Format("{0} ÷ {1} ＝ ？", i, j);
        }
    }
}
