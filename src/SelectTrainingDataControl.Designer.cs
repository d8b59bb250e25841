namespace NL
{
    partial class SelectTrainingDataControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.spl = new System.Windows.Forms.SplitContainer();
            this.trvDatasources = new NL.DataSourceTreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lsvStatistics = new System.Windows.Forms.ListView();
            this.clmVariable = new System.Windows.Forms.ColumnHeader();
            this.clmMin = new System.Windows.Forms.ColumnHeader();
            this.clmMax = new System.Windows.Forms.ColumnHeader();
            this.clmMean = new System.Windows.Forms.ColumnHeader();
            this.clmStdDev = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lsvTrainingSet = new System.Windows.Forms.ListView();
            this.grpDataSelection = new System.Windows.Forms.GroupBox();
            this.lblTotalBarsValue = new System.Windows.Forms.Label();
            this.btnApplyTrainingSet = new System.Windows.Forms.Button();
            this.numEndBars = new System.Windows.Forms.NumericUpDown();
            this.lblEndBars = new System.Windows.Forms.Label();
            this.lblTrainingPeriodInfo = new System.Windows.Forms.Label();
            this.lblLoadEveryInfo = new System.Windows.Forms.Label();
            this.lblTotalBars = new System.Windows.Forms.Label();
            this.lblLeadBars = new System.Windows.Forms.Label();
            this.numLeadBars = new System.Windows.Forms.NumericUpDown();
            this.lblLoadEvery = new System.Windows.Forms.Label();
            this.numLoadEvery = new System.Windows.Forms.NumericUpDown();
            this.numPctOfData = new System.Windows.Forms.NumericUpDown();
            this.cbTrainingPeriod = new System.Windows.Forms.ComboBox();
            this.lblTrainingPeriod = new System.Windows.Forms.Label();
            this.lblCurrentSelectionValue = new System.Windows.Forms.Label();
            this.lblCurrentSelection = new System.Windows.Forms.Label();
            this.spl.Panel1.SuspendLayout();
            this.spl.Panel2.SuspendLayout();
            this.spl.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpDataSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndBars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeadBars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadEvery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPctOfData)).BeginInit();
            this.SuspendLayout();
            // 
            // spl
            // 
            this.spl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spl.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spl.Location = new System.Drawing.Point(0, 0);
            this.spl.Name = "spl";
            this.spl.Panel1.Controls.Add(this.trvDatasources);
            this.spl.Panel2.Controls.Add(this.tabControl1);
            this.spl.Panel2.Controls.Add(this.grpDataSelection);
            this.spl.Size = new System.Drawing.Size(788, 489);
            this.spl.SplitterDistance = 197;
            this.spl.TabIndex = 0;
            // 
            // trvDatasources
            // 
            this.trvDatasources.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trvDatasources.HideSelection = false;
            this.trvDatasources.Location = new System.Drawing.Point(3, 3);
            this.trvDatasources.Name = "trvDatasources";
            this.trvDatasources.Size = new System.Drawing.Size(191, 483);
            this.trvDatasources.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(2, 185);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(582, 303);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lsvStatistics);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(574, 277);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Statistics";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lsvStatistics
            // 
            this.lsvStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmVariable,
            this.clmMin,
            this.clmMax,
            this.clmMean,
            this.clmStdDev});
            this.lsvStatistics.Location = new System.Drawing.Point(5, 6);
            this.lsvStatistics.Name = "lsvStatistics";
            this.lsvStatistics.Size = new System.Drawing.Size(563, 266);
            this.lsvStatistics.TabIndex = 1;
            this.lsvStatistics.UseCompatibleStateImageBehavior = false;
            this.lsvStatistics.View = System.Windows.Forms.View.Details;
            // 
            // clmVariable
            // 
            this.clmVariable.Text = "Variable";
            this.clmVariable.Width = 120;
            // 
            // clmMin
            // 
            this.clmMin.Text = "Min";
            this.clmMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmMin.Width = 90;
            // 
            // clmMax
            // 
            this.clmMax.Text = "Max";
            this.clmMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmMax.Width = 90;
            // 
            // clmMean
            // 
            this.clmMean.Text = "Mean";
            this.clmMean.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmMean.Width = 90;
            // 
            // clmStdDev
            // 
            this.clmStdDev.Text = "StdDev";
            this.clmStdDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clmStdDev.Width = 90;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lsvTrainingSet);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(574, 277);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Training Set";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lsvTrainingSet
            // 
            this.lsvTrainingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvTrainingSet.Location = new System.Drawing.Point(5, 6);
            this.lsvTrainingSet.Name = "lsvTrainingSet";
            this.lsvTrainingSet.Size = new System.Drawing.Size(563, 266);
            this.lsvTrainingSet.TabIndex = 1;
            this.lsvTrainingSet.UseCompatibleStateImageBehavior = false;
            this.lsvTrainingSet.View = System.Windows.Forms.View.Details;
            // 
            // grpDataSelection
            // 
            this.grpDataSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDataSelection.Controls.Add(this.lblTotalBarsValue);
            this.grpDataSelection.Controls.Add(this.btnApplyTrainingSet);
            this.grpDataSelection.Controls.Add(this.numEndBars);
            this.grpDataSelection.Controls.Add(this.lblEndBars);
            this.grpDataSelection.Controls.Add(this.lblTrainingPeriodInfo);
            this.grpDataSelection.Controls.Add(this.lblLoadEveryInfo);
            this.grpDataSelection.Controls.Add(this.lblTotalBars);
            this.grpDataSelection.Controls.Add(this.lblLeadBars);
            this.grpDataSelection.Controls.Add(this.numLeadBars);
            this.grpDataSelection.Controls.Add(this.lblLoadEvery);
            this.grpDataSelection.Controls.Add(this.numLoadEvery);
            this.grpDataSelection.Controls.Add(this.numPctOfData);
            this.grpDataSelection.Controls.Add(this.cbTrainingPeriod);
            this.grpDataSelection.Controls.Add(this.lblTrainingPeriod);
            this.grpDataSelection.Controls.Add(this.lblCurrentSelectionValue);
            this.grpDataSelection.Controls.Add(this.lblCurrentSelection);
            this.grpDataSelection.Location = new System.Drawing.Point(2, 0);
            this.grpDataSelection.Name = "grpDataSelection";
            this.grpDataSelection.Size = new System.Drawing.Size(580, 179);
            this.grpDataSelection.TabIndex = 0;
            this.grpDataSelection.TabStop = false;
            this.grpDataSelection.Text = "Data Selection";
            // 
            // lblTotalBarsValue
            // 
            this.lblTotalBarsValue.AutoSize = true;
            this.lblTotalBarsValue.Location = new System.Drawing.Point(106, 121);
            this.lblTotalBarsValue.Name = "lblTotalBarsValue";
            this.lblTotalBarsValue.Size = new System.Drawing.Size(0, 13);
            this.lblTotalBarsValue.TabIndex = 16;
            // 
            // btnApplyTrainingSet
            // 
            this.btnApplyTrainingSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApplyTrainingSet.Image = global::NL.Properties.Resources.arrow_right_two;
            this.btnApplyTrainingSet.Location = new System.Drawing.Point(11, 146);
            this.btnApplyTrainingSet.Name = "btnApplyTrainingSet";
            this.btnApplyTrainingSet.Size = new System.Drawing.Size(150, 24);
            this.btnApplyTrainingSet.TabIndex = 15;
            this.btnApplyTrainingSet.Text = "Apply Training Set";
            this.btnApplyTrainingSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplyTrainingSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplyTrainingSet.UseVisualStyleBackColor = true;
            this.btnApplyTrainingSet.Click += new System.EventHandler(this.btnApplyTrainingSet_Click);
            // 
            // numEndBars
            // 
            this.numEndBars.Location = new System.Drawing.Point(229, 93);
            this.numEndBars.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numEndBars.Name = "numEndBars";
            this.numEndBars.Size = new System.Drawing.Size(53, 20);
            this.numEndBars.TabIndex = 14;
            // 
            // lblEndBars
            // 
            this.lblEndBars.AutoSize = true;
            this.lblEndBars.Location = new System.Drawing.Point(167, 95);
            this.lblEndBars.Name = "lblEndBars";
            this.lblEndBars.Size = new System.Drawing.Size(53, 13);
            this.lblEndBars.TabIndex = 13;
            this.lblEndBars.Text = "End Bars:";
            // 
            // lblTrainingPeriodInfo
            // 
            this.lblTrainingPeriodInfo.AutoSize = true;
            this.lblTrainingPeriodInfo.Location = new System.Drawing.Point(226, 43);
            this.lblTrainingPeriodInfo.Name = "lblTrainingPeriodInfo";
            this.lblTrainingPeriodInfo.Size = new System.Drawing.Size(53, 13);
            this.lblTrainingPeriodInfo.TabIndex = 12;
            this.lblTrainingPeriodInfo.Text = "% of Data";
            // 
            // lblLoadEveryInfo
            // 
            this.lblLoadEveryInfo.AutoSize = true;
            this.lblLoadEveryInfo.Location = new System.Drawing.Point(167, 69);
            this.lblLoadEveryInfo.Name = "lblLoadEveryInfo";
            this.lblLoadEveryInfo.Size = new System.Drawing.Size(120, 13);
            this.lblLoadEveryInfo.TabIndex = 11;
            this.lblLoadEveryInfo.Text = "bars for Pattern Training";
            // 
            // lblTotalBars
            // 
            this.lblTotalBars.AutoSize = true;
            this.lblTotalBars.Location = new System.Drawing.Point(8, 121);
            this.lblTotalBars.Name = "lblTotalBars";
            this.lblTotalBars.Size = new System.Drawing.Size(58, 13);
            this.lblTotalBars.TabIndex = 10;
            this.lblTotalBars.Text = "Total Bars:";
            // 
            // lblLeadBars
            // 
            this.lblLeadBars.AutoSize = true;
            this.lblLeadBars.Location = new System.Drawing.Point(8, 95);
            this.lblLeadBars.Name = "lblLeadBars";
            this.lblLeadBars.Size = new System.Drawing.Size(58, 13);
            this.lblLeadBars.TabIndex = 8;
            this.lblLeadBars.Text = "Lead Bars:";
            // 
            // numLeadBars
            // 
            this.numLeadBars.Location = new System.Drawing.Point(108, 93);
            this.numLeadBars.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numLeadBars.Name = "numLeadBars";
            this.numLeadBars.Size = new System.Drawing.Size(53, 20);
            this.numLeadBars.TabIndex = 7;
            this.numLeadBars.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // lblLoadEvery
            // 
            this.lblLoadEvery.AutoSize = true;
            this.lblLoadEvery.Location = new System.Drawing.Point(8, 69);
            this.lblLoadEvery.Name = "lblLoadEvery";
            this.lblLoadEvery.Size = new System.Drawing.Size(63, 13);
            this.lblLoadEvery.TabIndex = 6;
            this.lblLoadEvery.Text = "Load every:";
            // 
            // numLoadEvery
            // 
            this.numLoadEvery.Location = new System.Drawing.Point(108, 67);
            this.numLoadEvery.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLoadEvery.Name = "numLoadEvery";
            this.numLoadEvery.Size = new System.Drawing.Size(53, 20);
            this.numLoadEvery.TabIndex = 5;
            this.numLoadEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numPctOfData
            // 
            this.numPctOfData.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPctOfData.Location = new System.Drawing.Point(167, 40);
            this.numPctOfData.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numPctOfData.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPctOfData.Name = "numPctOfData";
            this.numPctOfData.Size = new System.Drawing.Size(53, 20);
            this.numPctOfData.TabIndex = 4;
            this.numPctOfData.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // cbTrainingPeriod
            // 
            this.cbTrainingPeriod.FormattingEnabled = true;
            this.cbTrainingPeriod.Items.AddRange(new object[] {
            "First",
            "Last"});
            this.cbTrainingPeriod.Location = new System.Drawing.Point(108, 40);
            this.cbTrainingPeriod.Name = "cbTrainingPeriod";
            this.cbTrainingPeriod.Size = new System.Drawing.Size(53, 21);
            this.cbTrainingPeriod.TabIndex = 3;
            this.cbTrainingPeriod.Text = "First";
            // 
            // lblTrainingPeriod
            // 
            this.lblTrainingPeriod.AutoSize = true;
            this.lblTrainingPeriod.Location = new System.Drawing.Point(8, 43);
            this.lblTrainingPeriod.Name = "lblTrainingPeriod";
            this.lblTrainingPeriod.Size = new System.Drawing.Size(81, 13);
            this.lblTrainingPeriod.TabIndex = 2;
            this.lblTrainingPeriod.Text = "Training Period:";
            // 
            // lblCurrentSelectionValue
            // 
            this.lblCurrentSelectionValue.AutoSize = true;
            this.lblCurrentSelectionValue.Location = new System.Drawing.Point(106, 20);
            this.lblCurrentSelectionValue.Name = "lblCurrentSelectionValue";
            this.lblCurrentSelectionValue.Size = new System.Drawing.Size(0, 13);
            this.lblCurrentSelectionValue.TabIndex = 1;
            // 
            // lblCurrentSelection
            // 
            this.lblCurrentSelection.AutoSize = true;
            this.lblCurrentSelection.Location = new System.Drawing.Point(8, 20);
            this.lblCurrentSelection.Name = "lblCurrentSelection";
            this.lblCurrentSelection.Size = new System.Drawing.Size(91, 13);
            this.lblCurrentSelection.TabIndex = 0;
            this.lblCurrentSelection.Text = "Current Selection:";
            // 
            // SelectTrainingDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spl);
            this.Name = "SelectTrainingDataControl";
            this.Size = new System.Drawing.Size(788, 489);
            this.spl.Panel1.ResumeLayout(false);
            this.spl.Panel2.ResumeLayout(false);
            this.spl.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpDataSelection.ResumeLayout(false);
            this.grpDataSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEndBars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeadBars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadEvery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPctOfData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spl;
        private System.Windows.Forms.GroupBox grpDataSelection;
        private System.Windows.Forms.Label lblCurrentSelection;
        private System.Windows.Forms.Label lblCurrentSelectionValue;
        private System.Windows.Forms.Label lblTrainingPeriod;
        private System.Windows.Forms.Label lblTotalBars;
        private System.Windows.Forms.Label lblLeadBars;
        private System.Windows.Forms.NumericUpDown numLeadBars;
        private System.Windows.Forms.Label lblLoadEvery;
        private System.Windows.Forms.NumericUpDown numLoadEvery;
        private System.Windows.Forms.NumericUpDown numPctOfData;
        private System.Windows.Forms.ComboBox cbTrainingPeriod;
        private System.Windows.Forms.Label lblLoadEveryInfo;
        private System.Windows.Forms.Label lblTrainingPeriodInfo;
        private System.Windows.Forms.Button btnApplyTrainingSet;
        private System.Windows.Forms.NumericUpDown numEndBars;
        private System.Windows.Forms.Label lblEndBars;
        private System.Windows.Forms.Label lblTotalBarsValue;
        private DataSourceTreeView trvDatasources;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView lsvStatistics;
        private System.Windows.Forms.ColumnHeader clmVariable;
        private System.Windows.Forms.ColumnHeader clmMin;
        private System.Windows.Forms.ColumnHeader clmMax;
        private System.Windows.Forms.ColumnHeader clmMean;
        private System.Windows.Forms.ColumnHeader clmStdDev;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lsvTrainingSet;
    }
}
