namespace CalcLesson
{
    partial class ChallengerDialog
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
            this.components = new System.ComponentModel.Container();
            GraphLibrary.CoordinateX coordinateX1 = new GraphLibrary.CoordinateX();
            GraphLibrary.Origin origin1 = new GraphLibrary.Origin();
            GraphLibrary.CoordinateY coordinateY1 = new GraphLibrary.CoordinateY();
            GraphLibrary.Origin origin2 = new GraphLibrary.Origin();
            GraphLibrary.GraphAreaSettings graphAreaSettings1 = new GraphLibrary.GraphAreaSettings();
            GraphLibrary.CoordinateX coordinateX2 = new GraphLibrary.CoordinateX();
            GraphLibrary.Origin origin3 = new GraphLibrary.Origin();
            GraphLibrary.CoordinateY coordinateY2 = new GraphLibrary.CoordinateY();
            GraphLibrary.Origin origin4 = new GraphLibrary.Origin();
            GraphLibrary.GraphAreaSettings graphAreaSettings2 = new GraphLibrary.GraphAreaSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChallengerDialog));
            this.comboCalcType = new System.Windows.Forms.ComboBox();
            this.tableLevelDescription = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.RecordChart = new GraphLibrary.GraphControl();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupCalcTypeLevel = new System.Windows.Forms.GroupBox();
            this.tableCalcTypeLevel = new System.Windows.Forms.TableLayoutPanel();
            this.groupLevelDescription = new System.Windows.Forms.GroupBox();
            this.EachTypeChart = new GraphLibrary.GraphControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupCalcTypeLevel.SuspendLayout();
            this.groupLevelDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboCalcType
            // 
            this.comboCalcType.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboCalcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCalcType.FormattingEnabled = true;
            this.comboCalcType.Location = new System.Drawing.Point(0, 0);
            this.comboCalcType.Name = "comboCalcType";
            this.comboCalcType.Size = new System.Drawing.Size(362, 20);
            this.comboCalcType.TabIndex = 1;
            this.comboCalcType.SelectedIndexChanged += new System.EventHandler(this.comboCalcType_SelectedIndexChanged);
            // 
            // tableLevelDescription
            // 
            this.tableLevelDescription.AutoSize = true;
            this.tableLevelDescription.ColumnCount = 2;
            this.tableLevelDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLevelDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLevelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLevelDescription.Location = new System.Drawing.Point(3, 15);
            this.tableLevelDescription.Name = "tableLevelDescription";
            this.tableLevelDescription.Size = new System.Drawing.Size(206, 0);
            this.tableLevelDescription.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.RecordChart);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(578, 424);
            this.splitContainer1.SplitterDistance = 182;
            this.splitContainer1.TabIndex = 3;
            // 
            // RecordChart
            // 
            this.RecordChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            coordinateX1.AxisLineColor = System.Drawing.Color.Black;
            coordinateX1.DrawGraduationLine = false;
            coordinateX1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            coordinateX1.ForeColor = System.Drawing.Color.Black;
            coordinateX1.GraduationLineColor = System.Drawing.Color.Gray;
            coordinateX1.Labels = null;
            coordinateX1.Max = 1D;
            coordinateX1.Min = 0D;
            origin1.Auto = true;
            origin1.Value = 0D;
            coordinateX1.Origin = origin1;
            coordinateX1.Title = "かいすう";
            coordinateX1.TypeInt = true;
            this.RecordChart.CoordinateX = coordinateX1;
            coordinateY1.AxisLineColor = System.Drawing.Color.Black;
            coordinateY1.DrawGraduationLine = true;
            coordinateY1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            coordinateY1.ForeColor = System.Drawing.Color.DarkBlue;
            coordinateY1.GraduationLineColor = System.Drawing.Color.Gray;
            coordinateY1.Labels = null;
            coordinateY1.Max = 1D;
            coordinateY1.Min = 0D;
            origin2.Auto = true;
            origin2.Value = 0D;
            coordinateY1.Origin = origin2;
            coordinateY1.Title = "へいきん かいとう じかん（びょう）";
            coordinateY1.TypeInt = false;
            this.RecordChart.CoordinateY = coordinateY1;
            this.RecordChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RecordChart.ExplanationGroupTitle = "凡例";
            this.RecordChart.FrameColor = System.Drawing.Color.Gray;
            graphAreaSettings1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            graphAreaSettings1.Margin = new System.Windows.Forms.Padding(0);
            this.RecordChart.GraphArea = graphAreaSettings1;
            this.RecordChart.Location = new System.Drawing.Point(0, 0);
            this.RecordChart.MinimumSize = new System.Drawing.Size(10, 2);
            this.RecordChart.Name = "RecordChart";
            this.RecordChart.Size = new System.Drawing.Size(578, 182);
            this.RecordChart.TabIndex = 0;
            this.RecordChart.Title = "これまでのせいせき ～ １もん こたえるのにかかる じかん の へいきん[びょう]～";
            this.RecordChart.Load += new System.EventHandler(this.RecordChart_Load);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupCalcTypeLevel);
            this.splitContainer3.Panel1.Controls.Add(this.groupLevelDescription);
            this.splitContainer3.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.EachTypeChart);
            this.splitContainer3.Panel2.Controls.Add(this.comboCalcType);
            this.splitContainer3.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer3.Size = new System.Drawing.Size(578, 238);
            this.splitContainer3.SplitterDistance = 212;
            this.splitContainer3.TabIndex = 1;
            // 
            // groupCalcTypeLevel
            // 
            this.groupCalcTypeLevel.Controls.Add(this.tableCalcTypeLevel);
            this.groupCalcTypeLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCalcTypeLevel.Location = new System.Drawing.Point(0, 0);
            this.groupCalcTypeLevel.Name = "groupCalcTypeLevel";
            this.groupCalcTypeLevel.Size = new System.Drawing.Size(212, 220);
            this.groupCalcTypeLevel.TabIndex = 0;
            this.groupCalcTypeLevel.TabStop = false;
            this.groupCalcTypeLevel.Text = "けいさんごとのレベル";
            // 
            // tableCalcTypeLevel
            // 
            this.tableCalcTypeLevel.ColumnCount = 2;
            this.tableCalcTypeLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCalcTypeLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCalcTypeLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCalcTypeLevel.Location = new System.Drawing.Point(3, 15);
            this.tableCalcTypeLevel.Name = "tableCalcTypeLevel";
            this.tableCalcTypeLevel.RowCount = 5;
            this.tableCalcTypeLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCalcTypeLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCalcTypeLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCalcTypeLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCalcTypeLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCalcTypeLevel.Size = new System.Drawing.Size(206, 202);
            this.tableCalcTypeLevel.TabIndex = 0;
            // 
            // groupLevelDescription
            // 
            this.groupLevelDescription.AutoSize = true;
            this.groupLevelDescription.Controls.Add(this.tableLevelDescription);
            this.groupLevelDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupLevelDescription.Location = new System.Drawing.Point(0, 220);
            this.groupLevelDescription.Name = "groupLevelDescription";
            this.groupLevelDescription.Size = new System.Drawing.Size(212, 18);
            this.groupLevelDescription.TabIndex = 2;
            this.groupLevelDescription.TabStop = false;
            this.groupLevelDescription.Text = "レベルのせつめい";
            // 
            // EachTypeChart
            // 
            this.EachTypeChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            coordinateX2.AxisLineColor = System.Drawing.Color.Black;
            coordinateX2.DrawGraduationLine = true;
            coordinateX2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            coordinateX2.ForeColor = System.Drawing.Color.Black;
            coordinateX2.GraduationLineColor = System.Drawing.Color.Gray;
            coordinateX2.Labels = null;
            coordinateX2.Max = 1D;
            coordinateX2.Min = 0D;
            origin3.Auto = true;
            origin3.Value = 0D;
            coordinateX2.Origin = origin3;
            coordinateX2.Title = "かいとう じかん（びょう）";
            coordinateX2.TypeInt = false;
            this.EachTypeChart.CoordinateX = coordinateX2;
            coordinateY2.AxisLineColor = System.Drawing.Color.Black;
            coordinateY2.DrawGraduationLine = false;
            coordinateY2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            coordinateY2.ForeColor = System.Drawing.Color.DarkBlue;
            coordinateY2.GraduationLineColor = System.Drawing.Color.Gray;
            coordinateY2.Labels = null;
            coordinateY2.Max = 1D;
            coordinateY2.Min = 0D;
            origin4.Auto = true;
            origin4.Value = 0D;
            coordinateY2.Origin = origin4;
            coordinateY2.Title = "";
            coordinateY2.TypeInt = true;
            this.EachTypeChart.CoordinateY = coordinateY2;
            this.EachTypeChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EachTypeChart.ExplanationGroupTitle = "凡例";
            this.EachTypeChart.FrameColor = System.Drawing.Color.Gray;
            graphAreaSettings2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            graphAreaSettings2.Margin = new System.Windows.Forms.Padding(0);
            this.EachTypeChart.GraphArea = graphAreaSettings2;
            this.EachTypeChart.Location = new System.Drawing.Point(0, 20);
            this.EachTypeChart.MinimumSize = new System.Drawing.Size(10, 2);
            this.EachTypeChart.Name = "EachTypeChart";
            this.EachTypeChart.Size = new System.Drawing.Size(362, 218);
            this.EachTypeChart.TabIndex = 2;
            this.EachTypeChart.Title = "";
            // 
            // ChallengerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 424);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChallengerDialog";
            this.Text = "ChallengerDialog";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupCalcTypeLevel.ResumeLayout(false);
            this.groupLevelDescription.ResumeLayout(false);
            this.groupLevelDescription.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboCalcType;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupCalcTypeLevel;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TableLayoutPanel tableCalcTypeLevel;
        private System.Windows.Forms.TableLayoutPanel tableLevelDescription;
        private System.Windows.Forms.GroupBox groupLevelDescription;
        private GraphLibrary.GraphControl RecordChart;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
