/*
 * Lets the user type or pick a challenger name and a calculation type, and lists that challenger's
 * questions by failure rate. Load reads the shared settings (challenger names and the question
 * count) from an XML file in the working directory. LoadChallenger reads each challenger's own XML
 * file, or creates it. SelectTest keeps the cached user and test fields current whenever the name
 * or type changes. Start builds a TestCase, runs QuestionDialog modally and, on OK, merges the
 * answers into the selected TestResult before rewriting the challenger's file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CalcLesson
{
    public partial class SelectChallengerDialog : Form
    {
        /// <summary>
        /// Default settings stay in use when no settings file exists.
        /// </summary>
        private ApplicationSettings settings = new ApplicationSettings();
        /// <summary>
        /// An element of user.AllTestResult, so changes made by RecordResult are saved together
        /// with user.
        /// </summary>
        private TestResult test;
        private IEnumerable<KeyValuePair<double, Question>> sorted;
        /// <summary>
        /// Null when the name is empty or no file exists for it yet.
        /// </summary>
        private UserProperty user;

        // 全ユーザーの設定ファイル。作業ディレクトリに置く。
        public static string SettingsFileName { get { return "ApplicationSettings.xml"; } }

        public string UserName
        {
            // The name typed or chosen in the combo box, used as the user.
            get { return comboBoxName.Text; }
        }

        public SelectChallengerDialog()
        {
            InitializeComponent();

            // Items are added in enum order from Multiple, and each item's Value is later cast to
            // int to index AllTestResult.
            for (CalcType type = CalcType.Multiple; type < CalcType.End; type++)
            {
                comboCalcType.Items.Add(new CalcTypeItem(type));
            }
            // Setting the index raises SelectedIndexChanged, so SelectTest already runs here. With
            // an empty name it just clears the list.
            comboCalcType.SelectedIndex = 0;
        }

        /// <summary>
        /// Any error from opening or deserializing the file reaches the caller.
        /// </summary>
        public static T ReadXml<T>(string file)
        {
            using (StreamReader sr = new StreamReader(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
            }
        }

        /// <summary>
        /// Overwrites the file completely.
        /// </summary>
        public static void WriteXml<T>(string file, T data)
        {
            using (StreamWriter sw = new StreamWriter(file))
            {
                new XmlSerializer(typeof(T)).Serialize(sw, data);
            }
        }

        // 挑戦者のファイルを読む。ファイルがない名前は新しく作って保存する。
        public static UserProperty LoadChallenger(string name)
        {
            string file = UserProperty.GetUserPropertyFileName(name);
            UserProperty challenger = new UserProperty();
            if (File.Exists(file))
            {
                challenger = ReadXml<UserProperty>(file);
                // The upgraded data is not written back here. It reaches disk only when the file
                // is next saved.
                challenger.UpdateChallengerDataV1ToV2();
            }
            else
            {
                challenger.CreateNewUser(name);
                WriteXml(file, challenger);
            }
            return challenger;
        }

        // 挑戦した結果を記録する。問題ごとの挑戦回数、バツの回数、平均時間と、今回の成績。
        public static void RecordResult(TestResult test, TestCase testCase, int totalTime)
        {
            foreach (Question q in testCase.QuestionList)
            {
                // Example of the average update: with AverageTime 2000 after one try and a new
                // time of 1000, TryCount becomes 2, giving (2000*1+1000)/2 = 1500 in integer
                // arithmetic.
                test.TryCount[q.ID]++;
                if (q.bFailed)
                {
                    test.FailedCount[q.ID]++;
                }
                // 平均時間は挑戦回数での平均。初めての問題 (AverageTimeMax、回数 0) はその時間になる。
                test.AverageTime[q.ID] = (test.AverageTime[q.ID] * (test.TryCount[q.ID] - 1) + q.TimeRecord) / test.TryCount[q.ID];
            }
            int count = testCase.QuestionList.Count;
            // The average per question is totalTime / count in whole milliseconds.
            test.History.Add(new ResultHistory(DateTime.Now, totalTime / count, count, totalTime));
        }

        private void SelectChallengerDialog_Load(object sender, EventArgs e)
        {
            // 設定ファイルがないときは初期値のまま
            if (File.Exists(SettingsFileName))
            {
                settings = ReadXml<ApplicationSettings>(SettingsFileName);
            }
            comboBoxName.Items.AddRange(settings.Challengers.ToArray());
        }

        // 選ばれた挑戦者と計算の成績を読み、よく間違える問題を表示する
        private void SelectTest()
        {
            // Reloads only when the name differs from the cached user. A typed name without a file
            // leaves user null.
            if (user == null || user.UserName != UserName)
            {
                bool bExists = UserName.Length > 0 && File.Exists(UserProperty.GetUserPropertyFileName(UserName));
                user = bExists ? LoadChallenger(UserName) : null;
            }
            test = user?.AllTestResult[(int)((CalcTypeItem)comboCalcType.SelectedItem).Value];

            listSorted.Items.Clear();
            if (test == null)
            {
                return;
            }
            TestCase testCase = new TestCase();
            testCase.calcType = test.TestType;
            List<KeyValuePair<double, Question>> list = new List<KeyValuePair<double, Question>>();
            testCase.SortQuestionByFailedPercentage(test, ref list);
            sorted = list;
            foreach (KeyValuePair<double, Question> item in sorted)
            {
                // Key holds the failure rate, so 1 failure in 4 tries shows 25%.
                listSorted.Items.Add(String.Format("{0}　まちがい {1:0}%", item.Value.Expression, item.Key * 100));
            }
        }

        // 名前がなければ何もしない。新しい名前は挑戦者として登録する。
        private bool PrepareChallenger()
        {
            // Ensures a name, a loaded user and a registered challenger before either button goes
            // on.
            if (UserName.Length == 0)
            {
                MessageBox.Show("なまえ を いれてね。");
                return false;
            }
            if (user == null)
            {
                // Creates the file for a new name. SelectTest then sets test, which
                // buttonStart_Click needs.
                user = LoadChallenger(UserName);
                SelectTest();
            }
            if (!settings.Challengers.Contains(UserName))
            {
                settings.Challengers.Add(UserName);
                comboBoxName.Items.Add(UserName);
                // The whole settings object is rewritten whenever a new name is added.
                WriteXml(SettingsFileName, settings);
            }
            return true;
        }

        private void comboBoxName_TextChanged(object sender, EventArgs e)
        {
            SelectTest();
        }

        private void comboCalcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectTest();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (!PrepareChallenger())
            {
                return;
            }
            TestCase testCase = new TestCase();
            testCase.calcType = test.TestType;
            testCase.InitQuestionList(test, settings.NumberOfQuestions);
            using (QuestionDialog dialog = new QuestionDialog())
            {
                dialog.InitDialog(testCase, UserName);
                // A run closed before the end records nothing and saves nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                RecordResult(test, testCase, dialog.TotalTime);
            }
            // Saving user also saves test, which is one of its results.
            WriteXml(UserProperty.GetUserPropertyFileName(UserName), user);
            // Refreshes the failure list with the new counts.
            SelectTest();
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
            if (!PrepareChallenger())
            {
                return;
            }
            using (ChallengerDialog dialog = new ChallengerDialog())
            {
                dialog.InitDialog(ref user);
                dialog.ShowDialog(this);
            }
        }
    }
}
