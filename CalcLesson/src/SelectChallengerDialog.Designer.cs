namespace CalcLesson
{
    partial class SelectChallengerDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.labelCalcType = new System.Windows.Forms.Label();
            this.comboCalcType = new System.Windows.Forms.ComboBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonRecord = new System.Windows.Forms.Button();
            this.labelSorted = new System.Windows.Forms.Label();
            this.listSorted = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(37, 12);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "なまえ";
            // 
            // comboBoxName
            // 
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(80, 12);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(222, 20);
            this.comboBoxName.TabIndex = 1;
            this.comboBoxName.TextChanged += new System.EventHandler(this.comboBoxName_TextChanged);
            // 
            // labelCalcType
            // 
            this.labelCalcType.AutoSize = true;
            this.labelCalcType.Location = new System.Drawing.Point(12, 41);
            this.labelCalcType.Name = "labelCalcType";
            this.labelCalcType.Size = new System.Drawing.Size(49, 12);
            this.labelCalcType.TabIndex = 2;
            this.labelCalcType.Text = "けいさん";
            // 
            // comboCalcType
            // 
            this.comboCalcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCalcType.FormattingEnabled = true;
            this.comboCalcType.Location = new System.Drawing.Point(80, 38);
            this.comboCalcType.Name = "comboCalcType";
            this.comboCalcType.Size = new System.Drawing.Size(222, 20);
            this.comboCalcType.TabIndex = 3;
            this.comboCalcType.SelectedIndexChanged += new System.EventHandler(this.comboCalcType_SelectedIndexChanged);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(12, 66);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(140, 30);
            this.buttonStart.TabIndex = 4;
            this.buttonStart.Text = "ちょうせん する！";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonRecord
            // 
            this.buttonRecord.Location = new System.Drawing.Point(162, 66);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(140, 30);
            this.buttonRecord.TabIndex = 5;
            this.buttonRecord.Text = "せいせき を みる";
            this.buttonRecord.UseVisualStyleBackColor = true;
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // labelSorted
            // 
            this.labelSorted.AutoSize = true;
            this.labelSorted.Location = new System.Drawing.Point(12, 106);
            this.labelSorted.Name = "labelSorted";
            this.labelSorted.Size = new System.Drawing.Size(139, 12);
            this.labelSorted.TabIndex = 6;
            this.labelSorted.Text = "よく まちがえる もんだい";
            // 
            // listSorted
            // 
            this.listSorted.FormattingEnabled = true;
            this.listSorted.ItemHeight = 12;
            this.listSorted.Location = new System.Drawing.Point(12, 122);
            this.listSorted.Name = "listSorted";
            this.listSorted.Size = new System.Drawing.Size(290, 160);
            this.listSorted.TabIndex = 7;
            // 
            // SelectChallengerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 294);
            this.Controls.Add(this.listSorted);
            this.Controls.Add(this.labelSorted);
            this.Controls.Add(this.buttonRecord);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.comboCalcType);
            this.Controls.Add(this.labelCalcType);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SelectChallengerDialog";
            this.Text = "だれが ちょうせん する？";
            this.Load += new System.EventHandler(this.SelectChallengerDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.Label labelCalcType;
        private System.Windows.Forms.ComboBox comboCalcType;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonRecord;
        private System.Windows.Forms.Label labelSorted;
        private System.Windows.Forms.ListBox listSorted;
    }
}
