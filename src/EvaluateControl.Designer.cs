namespace NL
{
	partial class EvaluateControl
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
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.trvEvaluate = new NL.DataSourceTreeView();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbIncrement = new System.Windows.Forms.ComboBox();
			this.lblAvgActualOutput = new System.Windows.Forms.Label();
			this.lblIncrement = new System.Windows.Forms.Label();
			this.rbOutSample = new System.Windows.Forms.RadioButton();
			this.rbUseInSample = new System.Windows.Forms.RadioButton();
			this.rbUseAllData = new System.Windows.Forms.RadioButton();
			this.btnEvaluate = new System.Windows.Forms.Button();
			this.lsvEvaluate = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.trvEvaluate);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.btnCancel);
			this.splitContainer2.Panel2.Controls.Add(this.cbIncrement);
			this.splitContainer2.Panel2.Controls.Add(this.lblAvgActualOutput);
			this.splitContainer2.Panel2.Controls.Add(this.lblIncrement);
			this.splitContainer2.Panel2.Controls.Add(this.rbOutSample);
			this.splitContainer2.Panel2.Controls.Add(this.rbUseInSample);
			this.splitContainer2.Panel2.Controls.Add(this.rbUseAllData);
			this.splitContainer2.Panel2.Controls.Add(this.btnEvaluate);
			this.splitContainer2.Panel2.Controls.Add(this.lsvEvaluate);
			this.splitContainer2.Size = new System.Drawing.Size(894, 516);
			this.splitContainer2.SplitterDistance = 197;
			this.splitContainer2.TabIndex = 1;
			// 
			// trvEvaluate
			// 
			this.trvEvaluate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.trvEvaluate.HideSelection = false;
			this.trvEvaluate.Location = new System.Drawing.Point(3, 3);
			this.trvEvaluate.Name = "trvEvaluate";
			this.trvEvaluate.Size = new System.Drawing.Size(191, 510);
			this.trvEvaluate.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(317, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(118, 23);
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Visible = false;
			// 
			// cbIncrement
			// 
			this.cbIncrement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbIncrement.FormattingEnabled = true;
			this.cbIncrement.Location = new System.Drawing.Point(135, 61);
			this.cbIncrement.Name = "cbIncrement";
			this.cbIncrement.Size = new System.Drawing.Size(52, 21);
			this.cbIncrement.TabIndex = 20;
			// 
			// lblAvgActualOutput
			// 
			this.lblAvgActualOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAvgActualOutput.Location = new System.Drawing.Point(476, 5);
			this.lblAvgActualOutput.Name = "lblAvgActualOutput";
			this.lblAvgActualOutput.Size = new System.Drawing.Size(213, 15);
			this.lblAvgActualOutput.TabIndex = 18;
			this.lblAvgActualOutput.Text = "Average Output of all Observations:     ";
			this.lblAvgActualOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIncrement
			// 
			this.lblIncrement.AutoSize = true;
			this.lblIncrement.Location = new System.Drawing.Point(3, 65);
			this.lblIncrement.Name = "lblIncrement";
			this.lblIncrement.Size = new System.Drawing.Size(130, 13);
			this.lblIncrement.TabIndex = 15;
			this.lblIncrement.Text = "Output Range Increment: ";
			// 
			// rbOutSample
			// 
			this.rbOutSample.AutoSize = true;
			this.rbOutSample.Location = new System.Drawing.Point(5, 41);
			this.rbOutSample.Name = "rbOutSample";
			this.rbOutSample.Size = new System.Drawing.Size(137, 17);
			this.rbOutSample.TabIndex = 14;
			this.rbOutSample.Tag = "OutSample";
			this.rbOutSample.Text = "Use Out-Sample Range";
			this.rbOutSample.UseVisualStyleBackColor = true;
			// 
			// rbUseInSample
			// 
			this.rbUseInSample.AutoSize = true;
			this.rbUseInSample.Checked = true;
			this.rbUseInSample.Location = new System.Drawing.Point(5, 22);
			this.rbUseInSample.Name = "rbUseInSample";
			this.rbUseInSample.Size = new System.Drawing.Size(129, 17);
			this.rbUseInSample.TabIndex = 13;
			this.rbUseInSample.TabStop = true;
			this.rbUseInSample.Tag = "InSample";
			this.rbUseInSample.Text = "Use In-Sample Range";
			this.rbUseInSample.UseVisualStyleBackColor = true;
			// 
			// rbUseAllData
			// 
			this.rbUseAllData.AutoSize = true;
			this.rbUseAllData.Location = new System.Drawing.Point(5, 3);
			this.rbUseAllData.Name = "rbUseAllData";
			this.rbUseAllData.Size = new System.Drawing.Size(83, 17);
			this.rbUseAllData.TabIndex = 12;
			this.rbUseAllData.Tag = "All";
			this.rbUseAllData.Text = "Use all Data";
			this.rbUseAllData.UseVisualStyleBackColor = true;
			// 
			// btnEvaluate
			// 
			this.btnEvaluate.Image = global::NL.Properties.Resources.resultset_next;
			this.btnEvaluate.Location = new System.Drawing.Point(193, 60);
			this.btnEvaluate.Name = "btnEvaluate";
			this.btnEvaluate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnEvaluate.Size = new System.Drawing.Size(118, 23);
			this.btnEvaluate.TabIndex = 11;
			this.btnEvaluate.Text = "Evaluate";
			this.btnEvaluate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEvaluate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnEvaluate.UseVisualStyleBackColor = true;
			this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);
			// 
			// lsvEvaluate
			// 
			this.lsvEvaluate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lsvEvaluate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader7,
			this.columnHeader8,
			this.columnHeader9,
			this.columnHeader10,
			this.columnHeader6,
			this.columnHeader11});
			this.lsvEvaluate.FullRowSelect = true;
			this.lsvEvaluate.Location = new System.Drawing.Point(2, 89);
			this.lsvEvaluate.Name = "lsvEvaluate";
			this.lsvEvaluate.OwnerDraw = true;
			this.lsvEvaluate.Size = new System.Drawing.Size(687, 424);
			this.lsvEvaluate.TabIndex = 10;
			this.lsvEvaluate.UseCompatibleStateImageBehavior = false;
			this.lsvEvaluate.View = System.Windows.Forms.View.Details;
			this.lsvEvaluate.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lsvEvaluate_DrawColumnHeader);
			this.lsvEvaluate.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lsvEvaluate_DrawSubItem);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "NN Indicator";
			this.columnHeader7.Width = 100;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Predicted Output";
			this.columnHeader8.Width = 120;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Observations";
			this.columnHeader9.Width = 100;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Actual Output";
			this.columnHeader10.Width = 120;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "% of Average";
			this.columnHeader6.Width = 100;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "";
			this.columnHeader11.Width = 100;
			// 
			// EvaluateControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer2);
			this.Name = "EvaluateControl";
			this.Size = new System.Drawing.Size(894, 516);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer2;
		private DataSourceTreeView trvEvaluate;
		private System.Windows.Forms.Label lblAvgActualOutput;
		private System.Windows.Forms.Label lblIncrement;
		private System.Windows.Forms.RadioButton rbOutSample;
		private System.Windows.Forms.RadioButton rbUseInSample;
		private System.Windows.Forms.RadioButton rbUseAllData;
		private System.Windows.Forms.Button btnEvaluate;
		private System.Windows.Forms.ListView lsvEvaluate;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ComboBox cbIncrement;
		private System.Windows.Forms.Button btnCancel;
	}
}
