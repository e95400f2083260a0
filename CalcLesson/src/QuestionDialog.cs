/*
 * Runs one timed quiz over the questions of a TestCase and reports the score. InitDialog must run
 * before the form is shown, because Load starts a 4000 ms countdown on the 10 ms Forms timer and
 * Timer_Tick reads the test case. When the countdown ends the tick handler shows question 0. After
 * that it adds to the total time and the per-question time. Pressing Enter in the answer box calls
 * JudgeAnswer, which either stores the question's time and moves on, or marks the question failed.
 * After the last correct answer the result message box appears, DialogResult becomes OK, a history
 * line is appended and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalcLesson
{
    /// <summary>
    /// The caller reads TotalTime, and each question's TimeRecord and bFailed, after ShowDialog
    /// returns OK.
    /// </summary>
    public class QuestionDialog : Form
    {
        /// <summary>
        /// The questions are changed in place (bFailed, TimeRecord), so the caller's TestCase
        /// carries the results back.
        /// </summary>
        private TestCase testCase;
        /// <summary>
        /// Stays -1 until the countdown ends, and JudgeAnswer is guarded on that.
        /// </summary>
        private int CurrentQuestionNo; // 画面上に表示されている問題の番号
        private List<int> MistakeList; // 間違えた問題リスト
        /// <summary>
        /// Total milliseconds since the first question appeared, counted as ticks times Interval.
        /// </summary>
        private int msTime;
        /// <summary>
        /// Time on the current question, set back to 0 after each correct answer. Wrong attempts
        /// are therefore included in the stored time.
        /// </summary>
        private int eachQuestionTimer;
        private CalcType CurrentCalcType = CalcType.Add;
        private string CurrentUser = "guest";
        private object syncQuestionTimer = new object();
        /// <summary>
        /// The whole-second value last drawn, so Timer_Tick redraws only when it changes.
        /// </summary>
        private int CountDown;
        /// <summary>
        /// Remaining countdown in milliseconds. A value above 0 keeps Timer_Tick in countdown mode.
        /// </summary>
        private int CountDownMS;
        private IContainer components;
        private TextBox TextTime;
        private TableLayoutPanel tableLayoutPanel2;
        private Label LabelQuestion;
        private TextBox TextBoxAnswer;
        private Label LabelMistake;
        private Label LabelProgress;
        private TextBox TextProgress;
        private Timer Timer;
        private ProgressBar Progress;
        private ContextMenuStrip contextMenuStrip1;
        private Label LabelQuestionCount;


        /// <summary>
        /// Index 0 is the best level. CalcLevel and ShowResultDialog give indices into this array.
        /// </summary>
        public static string[] LevelString = {
            "きんメダル", "ぎんメダル", "どうメダル", "もうすこし", "よちよち", "ぴよぴよ", "たまご"
            };
        // 描画色
        public static Color[] LevelColor = {
            Color.Gold, Color.Pink, Color.Plum, Color.SkyBlue, Color.LightGreen, Color.Yellow, Color.Gray
            };

        // 1問あたりの平均時間と級の関係。
        public static int[] LevelTime = { 1000, 1500, 2000, 3000, 8000 };
        /// <summary>
        /// Copied from msTime in ShowResultDialog, and stays 0 if the quiz is not finished.
        /// </summary>
        private int totalTime;

        public QuestionDialog()
        {
            InitializeComponent();
        }

        public int TotalTime
        {
            get { return totalTime; }
        }

        /// <summary>
        /// Resets all state for a new run. Progress.Maximum is the question count, so the bar fills
        /// as ShowNextQuestion advances.
        /// </summary>
        public void InitDialog(TestCase test, string user)
        {
            testCase = test;
            CurrentUser = user;
            CurrentCalcType = test.calcType;
            CurrentQuestionNo = -1;
            MistakeList = new List<int>(0);
            msTime = 0;
            Progress.Maximum = testCase.QuestionList.Count;
            Progress.Value = 0;
            TextProgress.Text = "";
            TextTime.Text = "";
            LabelQuestion.Text = "";
            Text = CalcTypeClass.ToString(test.calcType) + " に ちょうせん！";
            LabelQuestionCount.Text = String.Format("もんだいは ぜんぶで {0} もん", testCase.QuestionList.Count);
        }

        private void ShowCountDown()
        {
            // With the 10 ms Interval this is 400 ticks. The red colour lasts until
            // ShowNextQuestion sets black.
            CountDownMS = 4000;
            Timer.Enabled = true;
            LabelQuestion.ForeColor = Color.Red;
        }

        private void QuestionDialog_Load(object sender, EventArgs e)
        {
            ShowCountDown();
        }

        /// <summary>
        /// Enter is swallowed and used to submit, and backspace passes through. Any other non-digit
        /// is rejected by setting Handled. Digits fall through and are typed normally.
        /// </summary>
        private void TextBoxAnswer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                // Enter on an empty box, or during the countdown, does nothing.
                if (TextBoxAnswer.Text.Length > 0 && CurrentQuestionNo >= 0)
                {
                    JudgeAnswer();
                }
            }
            else if (e.KeyChar == '\b')
            {
                return;
            }
            else if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Runs only after KeyPress has limited the box to digits and the box is non-empty; with
        /// MaxLength 3 the value is at most 999, so Int16 parsing cannot overflow.
        /// </summary>
        private void JudgeAnswer()
        {
            // Clears the message from an earlier wrong attempt.
            LabelMistake.Visible = false;
            int input = Convert.ToInt16(TextBoxAnswer.Text);
            // CurrentQuestionNo is valid here because KeyPress judges the answer box only after the
            // countdown has shown question 0.
            bool bJudgement = (input == testCase.QuestionList[CurrentQuestionNo].Answer);
            // The box is cleared either way. After a wrong answer the same question stays on
            // screen for another try.
            TextBoxAnswer.Text = "";
            if (bJudgement)
            {
                System.Media.SystemSounds.Asterisk.Play();
                // The time must be stored before ShowNextQuestion advances the index, or it would
                // land on the next question.
                SaveQuestionTimeRecord();
                if (!ShowNextQuestion())
                {
                    // The result dialog must run before WriteResult, which closes the form;
                    // ShowResultDialog also stops the timer, so the recorded time is final.
                    ShowResultDialog();
                    WriteResult();
                }
            }
            else
            {
                // 間違えた問題を記録しておく。後で与えなおす。
                testCase.QuestionList[CurrentQuestionNo].bFailed = true;
                System.Media.SystemSounds.Beep.Play();
                // A question answered wrongly several times counts as one mistake, so the correct
                // count never goes below zero.
                if (!MistakeList.Contains(CurrentQuestionNo))
                {
                    MistakeList.Add(CurrentQuestionNo);
                }

                // メッセージ
                // 正しくない
                LabelMistake.Text = String.Format("こたえ は {0} じゃないよ ！",input);
                LabelMistake.Visible = true;
            }

        }

        /// <summary>
        /// Writes the current question's elapsed time into its TimeRecord, overwriting any earlier
        /// value, and then starts the per-question count again.
        /// </summary>
        private void SaveQuestionTimeRecord()
        {
            // 回答にかかった時間を問題ごとに記録しておく。
            if (CurrentQuestionNo >= 0)
            {
                // Skipped while the index is still -1, before any question has been shown.
                testCase.QuestionList[CurrentQuestionNo].TimeRecord = eachQuestionTimer;
            }
            // The lock matches the one in Timer_Tick; both run on the UI thread under a Forms
            // timer.
            lock (syncQuestionTimer)
            {
                eachQuestionTimer = 0;
            }
        }

        /// <summary>
        /// Moves to the next question and shows it. Returns false once the index passes the end.
        /// </summary>
        private bool ShowNextQuestion()
        {
            CurrentQuestionNo++;
            // Set before the bounds check so the bar reaches Maximum (the question count) once the
            // last answer is accepted.
            Progress.Value = CurrentQuestionNo;
            // False means every question has been answered; the caller then shows the result.
            if (CurrentQuestionNo >= testCase.QuestionList.Count)
            {
                return false;
            }
            else
            {
                // The display is 1-based, so index 0 shows "1".
                TextProgress.Text = String.Format("{0}", CurrentQuestionNo + 1);

                LabelQuestion.ForeColor = Color.Black;
                LabelQuestion.Text = testCase.QuestionList[CurrentQuestionNo].Expression;
                // Puts focus back in the answer box so the child can type straight away.
                ActiveControl = TextBoxAnswer;

                return true;
            }
        }

        /// <summary>
        /// Stops timing, builds the message from the mistakes and the level, and shows it modally.
        /// </summary>
        private void ShowResultDialog()
        {
            Timer.Enabled = false;
            totalTime = msTime;
            string msg;
            if (MistakeList.Count == 0)
            {
                // 成績表示
                msg = String.Format("ぜんもん せいかい。\n おめでとう！！\n\nタイムは {0:0.00} びょう。", msTime / 1000.0);
            }
            else
            {
                // The correct count is the total minus distinct mistaken questions. For example,
                // 10 questions with 2 missed shows 8.
                msg = String.Format("{0} もん せいかい 。\nまちがえたのは したの {1} もんだいだよ。もう わかる かな？",
                    (testCase.QuestionList.Count - MistakeList.Count),
                    MistakeList.Count);
                foreach (int i in MistakeList)
                {
                    msg += "\n\t" + testCase.QuestionList[i].Expression;
                }
            }

            // レベル判定 タイム、正解率
            int avg = totalTime / testCase.QuestionList.Count;

            // Integer average in milliseconds. For example, 10 questions in 18000 ms give avg 1800
            // and level 2, and two mistakes then make it 4.
            int level = CalcLevel(avg);

            // 失敗した数で1ずつ悪い判定をする
            level += MistakeList.Count;
            // Clamped so many mistakes still index the last entry of LevelString.
            if (level >= LevelString.Length)
            {
                level = LevelString.Length - 1;
            }

            msg += String.Format("\n\nあなたの レベル は 「{0}」 です。", LevelString[level]);

            MessageBox.Show(msg);

            // 挑戦回数などは次のダイアログで記録

            DialogResult = DialogResult.OK;
            return;
        }

        private void WriteResult()
        {
            // Relative path, so the file is created in the current working directory and appended
            // to, never overwritten.
            using (StreamWriter sw = new StreamWriter("AllUserHistory.txt", true))
            {
                // Each line holds the local date and time, the user, the calc type enum name, the
                // correct count and the seconds to two decimals, separated by commas.
                sw.WriteLine("{0}, {1}, {2}, {3}, {4:0.00}",
                    DateTime.Now, CurrentUser, CurrentCalcType,
                    (testCase.QuestionList.Count - MistakeList.Count), msTime / 1000.0);
            }
            // DialogResult was already set to OK, so ShowDialog returns OK to the caller.
            Close();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Every tick first spends the countdown. Timing only begins once CountDownMS has
            // reached 0 or below.
            if (CountDownMS > 0)
            {
                // カウントダウンが終わったら問題を出す
                CountDownMS -= Timer.Interval;
                // Only redraws when the whole second changes; e.g. 4000 ms counts down to 3, 2, 1
                // and then "スタート！！" at 0.
                if (CountDown != (CountDownMS / 1000))
                {
                    CountDown = CountDownMS / 1000;
                    if (CountDown > 0)
                    {
                        // カウントダウン表示
                        LabelQuestion.Text = CountDown + " びょうまえ";
                        System.Media.SystemSounds.Beep.Play();
                    }
                    else
                    {
                        LabelQuestion.Text = "スタート！！";
                        System.Media.SystemSounds.Exclamation.Play();
                    }
                }
                // The first question appears on the tick that uses up the countdown; timing starts
                // on the next tick.
                if (CountDownMS <= 0)
                {
                    ShowNextQuestion();
                }
            }
            else
            {
                // Elapsed time is the number of ticks times Interval (10 ms), so any delay in tick
                // delivery makes it read low.
                msTime += Timer.Interval;

                lock (syncQuestionTimer)
                {
                    eachQuestionTimer += Timer.Interval;
                }
                UpdateTime();
            }
        }

        /// <summary>
        /// Shows seconds and hundredths. For example, msTime 12340 gives "12:34".
        /// </summary>
        private void UpdateTime()
        {
            // X:YY
            TextTime.Text = String.Format("{0}:{1:D2}", (msTime / 1000), (msTime % 1000) / 10);
        }

        private void TextProgress_TextChanged(object sender, EventArgs e)
        {

        }

        private void LabelProgress_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns an index into LevelString; an average equal to AverageTimeMax counts as never
        /// answered and gets the lowest level.
        /// </summary>
        static public int CalcLevel(double avg)
        {
            // 最低レベル。とてもおそい。時間がかかりすぎた。
            int level = LevelString.Length - 1;

            if (avg == TestResult.AverageTimeMax)
            {
                return level;
            }
            // LevelTime is ascending, so the first limit the average fits under is the best level,
            // e.g. 1800 ms gives index 2. Above 8000 ms the default lowest level stays.
            for (int i = 0; i < LevelTime.Length; i++)
            {
                if (avg <= LevelTime[i])
                {
                    // 見つかった
                    level = i;
                    break;
                }
            }
            // LevelTime has fewer entries than LevelString, so the loop alone cannot exceed the
            // range.
            if (level >= LevelString.Length)
            {
                level = LevelString.Length - 1;
            }
            return level;
        }

        /// <summary>
        /// The timer and the context menu were created with the components container, so disposing
        /// it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the controls. The important settings are the 10 ms timer Interval, MaxLength 3
        /// on the answer box and the KeyPress, Tick and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionDialog));
            this.TextTime = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelQuestion = new System.Windows.Forms.Label();
            this.TextBoxAnswer = new System.Windows.Forms.TextBox();
            this.LabelMistake = new System.Windows.Forms.Label();
            this.LabelProgress = new System.Windows.Forms.Label();
            this.TextProgress = new System.Windows.Forms.TextBox();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.Progress = new System.Windows.Forms.ProgressBar();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LabelQuestionCount = new System.Windows.Forms.Label();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextTime
            // 
            this.TextTime.Location = new System.Drawing.Point(267, 3);
            this.TextTime.Name = "TextTime";
            this.TextTime.ReadOnly = true;
            this.TextTime.Size = new System.Drawing.Size(44, 19);
            this.TextTime.TabIndex = 0;
            this.TextTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Controls.Add(this.TextTime, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.LabelQuestionCount, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(314, 26);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // LabelQuestion
            // 
            this.LabelQuestion.AutoSize = true;
            this.LabelQuestion.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelQuestion.Location = new System.Drawing.Point(12, 87);
            this.LabelQuestion.Name = "LabelQuestion";
            this.LabelQuestion.Size = new System.Drawing.Size(272, 48);
            this.LabelQuestion.TabIndex = 7;
            this.LabelQuestion.Text = "1 × 18 = ？";
            this.LabelQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBoxAnswer
            // 
            this.TextBoxAnswer.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBoxAnswer.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.TextBoxAnswer.Location = new System.Drawing.Point(104, 138);
            this.TextBoxAnswer.MaxLength = 3;
            this.TextBoxAnswer.Name = "TextBoxAnswer";
            this.TextBoxAnswer.Size = new System.Drawing.Size(74, 55);
            this.TextBoxAnswer.TabIndex = 8;
            this.TextBoxAnswer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxAnswer_KeyPress);
            // 
            // LabelMistake
            // 
            this.LabelMistake.AutoSize = true;
            this.LabelMistake.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelMistake.ForeColor = System.Drawing.Color.Red;
            this.LabelMistake.Location = new System.Drawing.Point(43, 202);
            this.LabelMistake.Name = "LabelMistake";
            this.LabelMistake.Size = new System.Drawing.Size(13, 12);
            this.LabelMistake.TabIndex = 9;
            this.LabelMistake.Text = "E";
            this.LabelMistake.Visible = false;
            // 
            // LabelProgress
            // 
            this.LabelProgress.AutoSize = true;
            this.LabelProgress.Location = new System.Drawing.Point(62, 48);
            this.LabelProgress.Name = "LabelProgress";
            this.LabelProgress.Size = new System.Drawing.Size(116, 12);
            this.LabelProgress.TabIndex = 10;
            this.LabelProgress.Text = "もんめ のもんだい だよ。";
            this.LabelProgress.Click += new System.EventHandler(this.LabelProgress_Click);
            // 
            // TextProgress
            // 
            this.TextProgress.Location = new System.Drawing.Point(12, 45);
            this.TextProgress.Name = "TextProgress";
            this.TextProgress.ReadOnly = true;
            this.TextProgress.Size = new System.Drawing.Size(44, 19);
            this.TextProgress.TabIndex = 11;
            this.TextProgress.TextChanged += new System.EventHandler(this.TextProgress_TextChanged);
            // 
            // Timer
            // 
            this.Timer.Interval = 10;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // Progress
            // 
            this.Progress.Location = new System.Drawing.Point(38, 228);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(236, 23);
            this.Progress.TabIndex = 12;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // LabelQuestionCount
            // 
            this.LabelQuestionCount.AutoSize = true;
            this.LabelQuestionCount.Location = new System.Drawing.Point(3, 0);
            this.LabelQuestionCount.Name = "LabelQuestionCount";
            this.LabelQuestionCount.Size = new System.Drawing.Size(138, 12);
            this.LabelQuestionCount.TabIndex = 1;
            this.LabelQuestionCount.Text = "もんだいは ぜんぶで XX もん";
            // 
            // QuestionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 263);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.TextProgress);
            this.Controls.Add(this.LabelMistake);
            this.Controls.Add(this.LabelProgress);
            this.Controls.Add(this.TextBoxAnswer);
            this.Controls.Add(this.LabelQuestion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(330, 300);
            this.Name = "QuestionDialog";
            this.Text = "ちょうせん！";
            this.Load += new System.EventHandler(this.QuestionDialog_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
