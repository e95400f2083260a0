/*
 * Plain data holding a list of challenger strings and a question count defaulting to 25.
 */
using System.Collections.Generic;

namespace CalcLesson
{
    //全ユーザーがロードするデータ
    public class ApplicationSettings
    {
        public List<string> Challengers = new List<string>();

        // 出題数
        public int NumberOfQuestions = 25;
    }
}
