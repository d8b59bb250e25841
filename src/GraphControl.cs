/*
 * Plots a network's training error per epoch on a ZedGraph chart and passes the training buttons'
 * clicks on to subscribers as events. EndEpoch is the per-epoch entry point: it scales the error
 * by 1000, keeps the lowest error and a count of epochs since that low, and may clear the curve
 * every N epochs. It plots only epoch 3 and multiples of the chosen step, rescales both axes and
 * raises AutoStop once the count reaches the limit. Initialize loads the auto-stop, auto-clear and
 * step settings from NeuroLabForm.Config, and BeforeClose writes them back.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using NL.Properties;
using ZedGraph;

#endregion

namespace NL
{
    public class GraphControl : BaseControl
    {
        private IContainer components;
        private ZedGraphControl chTrain;
        private System.Windows.Forms.Label lblNewErrorRateValue;
        private NumericUpDown numAutoClear;
        private NumericUpDown numAutoStop;
        private CheckBox cbAutoClear;
        private CheckBox cbAutoStop;
        private System.Windows.Forms.Label lblNewErrorRate;
        private Button btnClearGraphs;
        private Button btnContinue;
        private Button btnStop;
        private Button btnTraining;
        /// <summary>
        /// Epochs since the error last fell strictly below _minError; shown in lblNewErrorRateValue
        /// and compared with numAutoStop.
        /// </summary>
        private int _minErrorEpoch;
        /// <summary>
        /// Lowest scaled error seen; seeded at iteration 0, used as the Y axis minimum, and kept by
        /// ClearGraph.
        /// </summary>
        private double _minError;
        /// <summary>
        /// Last iteration passed to EndEpoch; ClearGraph starts the X axis from it.
        /// </summary>
        private double _trainingIteration;
        /// <summary>
        /// Highest scaled error plotted since the last clear, used as the Y axis maximum.
        /// </summary>
        private double _maxError;
        private LineItem _lineError;
        private System.Windows.Forms.Label lblEpoch;
        private System.Windows.Forms.Label lblShowEveryNEpoch;
        /// <summary>
        /// Read-only list of plot step values; the selected item is read back as an int.
        /// </summary>
        private DomainUpDown numEveryNEpoch;

        /// <summary>
        /// Training start event
        /// </summary>
        public event EventHandler GoTraining;

        /// <summary>
        /// Training stop event
        /// </summary>
        public event EventHandler StopTraining;

        /// <summary>
        /// Training continue event
        /// </summary>
        public event EventHandler ContinueTraining;

        /// <summary>
        /// Autostop event
        /// </summary>
        public event EventHandler AutoStop;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chTrain = new ZedGraph.ZedGraphControl();
            this.lblNewErrorRateValue = new System.Windows.Forms.Label();
            this.numAutoClear = new System.Windows.Forms.NumericUpDown();
            this.numAutoStop = new System.Windows.Forms.NumericUpDown();
            this.cbAutoClear = new System.Windows.Forms.CheckBox();
            this.cbAutoStop = new System.Windows.Forms.CheckBox();
            this.lblNewErrorRate = new System.Windows.Forms.Label();
            this.btnClearGraphs = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnTraining = new System.Windows.Forms.Button();
            this.lblEpoch = new System.Windows.Forms.Label();
            this.lblShowEveryNEpoch = new System.Windows.Forms.Label();
            this.numEveryNEpoch = new System.Windows.Forms.DomainUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoStop)).BeginInit();
            this.SuspendLayout();
            // 
            // chTrain
            // 
            this.chTrain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chTrain.IsEnableHPan = false;
            this.chTrain.IsEnableHZoom = false;
            this.chTrain.IsShowContextMenu = false;
            this.chTrain.Location = new System.Drawing.Point(3, 128);
            this.chTrain.Name = "chTrain";
            this.chTrain.ScrollGrace = 0;
            this.chTrain.ScrollMaxX = 0;
            this.chTrain.ScrollMaxY = 0;
            this.chTrain.ScrollMaxY2 = 0;
            this.chTrain.ScrollMinX = 0;
            this.chTrain.ScrollMinY = 0;
            this.chTrain.ScrollMinY2 = 0;
            this.chTrain.Size = new System.Drawing.Size(849, 356);
            this.chTrain.TabIndex = 24;
            // 
            // lblNewErrorRateValue
            // 
            this.lblNewErrorRateValue.AutoSize = true;
            this.lblNewErrorRateValue.Location = new System.Drawing.Point(178, 34);
            this.lblNewErrorRateValue.Name = "lblNewErrorRateValue";
            this.lblNewErrorRateValue.Size = new System.Drawing.Size(0, 13);
            this.lblNewErrorRateValue.TabIndex = 23;
            // 
            // numAutoClear
            // 
            this.numAutoClear.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numAutoClear.Location = new System.Drawing.Point(156, 77);
            this.numAutoClear.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numAutoClear.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numAutoClear.Name = "numAutoClear";
            this.numAutoClear.Size = new System.Drawing.Size(58, 20);
            this.numAutoClear.TabIndex = 22;
            this.numAutoClear.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // numAutoStop
            // 
            this.numAutoStop.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numAutoStop.Location = new System.Drawing.Point(288, 54);
            this.numAutoStop.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numAutoStop.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numAutoStop.Name = "numAutoStop";
            this.numAutoStop.Size = new System.Drawing.Size(58, 20);
            this.numAutoStop.TabIndex = 21;
            this.numAutoStop.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // cbAutoClear
            // 
            this.cbAutoClear.AutoSize = true;
            this.cbAutoClear.Location = new System.Drawing.Point(9, 78);
            this.cbAutoClear.Name = "cbAutoClear";
            this.cbAutoClear.Size = new System.Drawing.Size(141, 17);
            this.cbAutoClear.TabIndex = 20;
            this.cbAutoClear.Text = "AutoClear after Epochs: ";
            this.cbAutoClear.UseVisualStyleBackColor = true;
            // 
            // cbAutoStop
            // 
            this.cbAutoStop.AutoSize = true;
            this.cbAutoStop.Location = new System.Drawing.Point(9, 55);
            this.cbAutoStop.Name = "cbAutoStop";
            this.cbAutoStop.Size = new System.Drawing.Size(273, 17);
            this.cbAutoStop.TabIndex = 19;
            this.cbAutoStop.Text = "AutoStop after Epochs without new Error Rate Low: ";
            this.cbAutoStop.UseVisualStyleBackColor = true;
            // 
            // lblNewErrorRate
            // 
            this.lblNewErrorRate.AutoSize = true;
            this.lblNewErrorRate.Location = new System.Drawing.Point(6, 34);
            this.lblNewErrorRate.Name = "lblNewErrorRate";
            this.lblNewErrorRate.Size = new System.Drawing.Size(166, 13);
            this.lblNewErrorRate.TabIndex = 18;
            this.lblNewErrorRate.Text = "Epoch since new Error Rate Low:";
            // 
            // btnClearGraphs
            // 
            this.btnClearGraphs.Image = global::NL.Properties.Resources.clear;
            this.btnClearGraphs.Location = new System.Drawing.Point(471, 3);
            this.btnClearGraphs.Name = "btnClearGraphs";
            this.btnClearGraphs.Size = new System.Drawing.Size(150, 24);
            this.btnClearGraphs.TabIndex = 17;
            this.btnClearGraphs.Text = "Clear Graphs";
            this.btnClearGraphs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearGraphs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearGraphs.UseVisualStyleBackColor = true;
            this.btnClearGraphs.Click += new System.EventHandler(this.btnClearGraphs_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Image = global::NL.Properties.Resources.lightning_go;
            this.btnContinue.Location = new System.Drawing.Point(315, 3);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(150, 24);
            this.btnContinue.TabIndex = 16;
            this.btnContinue.Text = "Continue Training";
            this.btnContinue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnContinue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinueTraining_Click);
            // 
            // btnStop
            // 
            this.btnStop.Image = global::NL.Properties.Resources.cancel_light_red;
            this.btnStop.Location = new System.Drawing.Point(159, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(150, 24);
            this.btnStop.TabIndex = 15;
            this.btnStop.Text = "Stop Training";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStopTraining_Click);
            // 
            // btnTraining
            // 
            this.btnTraining.Image = global::NL.Properties.Resources.lightning;
            this.btnTraining.Location = new System.Drawing.Point(3, 3);
            this.btnTraining.Name = "btnTraining";
            this.btnTraining.Size = new System.Drawing.Size(150, 24);
            this.btnTraining.TabIndex = 14;
            this.btnTraining.Text = "Begin Training";
            this.btnTraining.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTraining.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTraining.UseVisualStyleBackColor = true;
            this.btnTraining.Click += new System.EventHandler(this.btnBeginTraining_Click);
            // 
            // lblEpoch
            // 
            this.lblEpoch.AutoSize = true;
            this.lblEpoch.Location = new System.Drawing.Point(126, 105);
            this.lblEpoch.Name = "lblEpoch";
            this.lblEpoch.Size = new System.Drawing.Size(40, 13);
            this.lblEpoch.TabIndex = 27;
            this.lblEpoch.Text = "epoch.";
            // 
            // lblShowEveryNEpoch
            // 
            this.lblShowEveryNEpoch.AutoSize = true;
            this.lblShowEveryNEpoch.Location = new System.Drawing.Point(6, 105);
            this.lblShowEveryNEpoch.Name = "lblShowEveryNEpoch";
            this.lblShowEveryNEpoch.Size = new System.Drawing.Size(61, 13);
            this.lblShowEveryNEpoch.TabIndex = 28;
            this.lblShowEveryNEpoch.Text = "Show each";
            // 
            // numEveryNEpoch
            // 
            this.numEveryNEpoch.Location = new System.Drawing.Point(73, 103);
            this.numEveryNEpoch.Name = "numEveryNEpoch";
            this.numEveryNEpoch.ReadOnly = true;
            this.numEveryNEpoch.Size = new System.Drawing.Size(47, 20);
            this.numEveryNEpoch.TabIndex = 29;
            this.numEveryNEpoch.Text = "1";
            // 
            // GraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numEveryNEpoch);
            this.Controls.Add(this.lblShowEveryNEpoch);
            this.Controls.Add(this.lblEpoch);
            this.Controls.Add(this.chTrain);
            this.Controls.Add(this.lblNewErrorRateValue);
            this.Controls.Add(this.numAutoClear);
            this.Controls.Add(this.numAutoStop);
            this.Controls.Add(this.cbAutoClear);
            this.Controls.Add(this.cbAutoStop);
            this.Controls.Add(this.lblNewErrorRate);
            this.Controls.Add(this.btnClearGraphs);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnTraining);
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(856, 487);
            ((System.ComponentModel.ISupportInitialize)(this.numAutoClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoStop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public GraphControl()
        {
            // InitializeComponent must run first because ChartProperties and
            // CreateEveryNEpochItems use the controls it creates.
            InitializeComponent();

            ChartProperties();
            
            CreateEveryNEpochItems();

            // Gives the read-only box the same background as the numeric boxes.
            numEveryNEpoch.BackColor = numAutoClear.BackColor;
        }

        /// <summary>
        /// Builds 1 plus every multiple of 10 from 10 to 250, which is 26 items.
        /// </summary>
        private void CreateEveryNEpochItems()
        {
            var items = new List<int> { 1 };
            for (int i = 2; i <= 250; i++)
            {
                if (i%10 == 0)
                {
                    items.Add(i);
                }
            }
            // After reversal index 0 is 250 and index 25 is 1, so the stored ShowEachNEpochIndex
            // depends on this order.
            items.Reverse();
            numEveryNEpoch.Items.AddRange(items);
        }

        /// <summary>
        /// Stored values must fit the controls: 200 to 100000 for auto-stop, 500 to 100000 for
        /// auto-clear and index 0 to 25 for the step, or the setters throw.
        /// </summary>
        public override void Initialize(NeuroLabForm frmNL)
        {
            base.Initialize(frmNL);

            cbAutoStop.Checked = NeuroLabForm.Config.AutoStop;
            cbAutoClear.Checked = NeuroLabForm.Config.AutoClear;
            numAutoStop.Value = NeuroLabForm.Config.AutoStopValue;
            numAutoClear.Value = NeuroLabForm.Config.AutoClearValue;
            numEveryNEpoch.SelectedIndex = NeuroLabForm.Config.ShowEachNEpochIndex;
        }

        public override void BeforeClose()
        {
            base.BeforeClose();

            NeuroLabForm.Config.AutoStop = cbAutoStop.Checked;
            NeuroLabForm.Config.AutoClear = cbAutoClear.Checked;
            // The decimal values are cast to int for storage.
            NeuroLabForm.Config.AutoStopValue = (int)numAutoStop.Value;
            NeuroLabForm.Config.AutoClearValue = (int)numAutoClear.Value;
            NeuroLabForm.Config.ShowEachNEpochIndex = numEveryNEpoch.SelectedIndex;
        }

        private void ChartProperties()
        {
            // Set the title and axis labels
            chTrain.GraphPane.Border.Color = VisualStyleInformation.TextControlBorder;
            // Keeps the font sizes below fixed instead of scaling them with the pane size.
            chTrain.GraphPane.IsFontsScaled = false;

            chTrain.GraphPane.Title.FontSpec.Size = 12;
            chTrain.GraphPane.Title.FontSpec.Family = "Tahoma";
            chTrain.GraphPane.Title.Text = "Training Error";
            chTrain.GraphPane.Legend.IsVisible = false;

            chTrain.GraphPane.XAxis.Title.FontSpec.Size =
             chTrain.GraphPane.YAxis.Title.FontSpec.Size = 12;
            chTrain.GraphPane.XAxis.Title.FontSpec.Family =
                chTrain.GraphPane.YAxis.Title.FontSpec.Family = "Tahoma";

            chTrain.GraphPane.XAxis.Title.FontSpec.IsBold =
                chTrain.GraphPane.YAxis.Title.FontSpec.IsBold = false;
            chTrain.GraphPane.XAxis.Title.Text = "Epochs";
            // Matches the factor of 1000 that EndEpoch applies to the network error.
            chTrain.GraphPane.YAxis.Title.Text = "Mean Squared Error * 1000";

            chTrain.GraphPane.XAxis.Scale.FontSpec.Size = 12;
            chTrain.GraphPane.YAxis.Scale.FontSpec.Size = 12;

            chTrain.GraphPane.XAxis.MajorGrid.IsVisible = true;
            chTrain.GraphPane.YAxis.MajorGrid.IsVisible = true;

            chTrain.GraphPane.XAxis.MajorGrid.Color = Color.Gray;
            chTrain.GraphPane.YAxis.MajorGrid.Color = Color.Gray;

            // Dashed grid lines: 3 units drawn, 4 units blank.
            chTrain.GraphPane.XAxis.MajorGrid.DashOff = 4;
            chTrain.GraphPane.XAxis.MajorGrid.DashOn = 3;

            chTrain.GraphPane.YAxis.MajorGrid.DashOff = 4;
            chTrain.GraphPane.YAxis.MajorGrid.DashOn = 3;

            // The single curve starts empty; EndEpoch adds its points.
            _lineError = chTrain.GraphPane.AddCurve("Error", new double[] {}, new double[] {},
                                                    Color.Red, SymbolType.None);

            _lineError.Line.Width = 1;

            // Tick labels are formatted with "n0" (no decimals, group separators), and the axis
            // title stays "Epochs" whatever the scale.
            chTrain.GraphPane.XAxis.ScaleFormatEvent += XAxis_ScaleFormatEvent;
            chTrain.GraphPane.XAxis.ScaleTitleEvent += XAxis_ScaleTitleEvent;

            RefreshChart();
        }

        private string XAxis_ScaleTitleEvent(Axis axis)
        {
            return "Epochs";
        }

        private string XAxis_ScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            return val.ToString("n0");
        }

        private void RefreshChart()
        {
            // AxisChange recomputes the scales and Invalidate repaints, so both run after any data
            // or scale change.
            chTrain.AxisChange();
            chTrain.Invalidate();
        }

        public void EndEpoch(object sender, EndEpochEventArgs e)
        {
            // The sender must be a Network; any other sender leaves network null.
            Network network = sender as Network;
            double dCurrentError = network.Error * 1000;

            // If this is the first iteration, then save the error.  Otherwise,
            // see if the last error is the new minimum.  If the new error is
            // the new minimum then set the current epoch to the minimum epoch
            // so that later we will know the optimal epoch for the number of
            // layers and neurons set in this run.
            if (e.Iteration == 0)
            {
                _minError = dCurrentError;
            }

            _trainingIteration = e.Iteration;

            // A tie does not count as a new low. Errors 5, 4, 4, 4 at iterations 0 to 3 leave the
            // counter at 1, 0, 1 and 2 (from 0 after Clear).
            if (dCurrentError < _minError)
            {
                _minErrorEpoch = 0;
                _minError = dCurrentError;
            }
            else
            {
                _minErrorEpoch++;
            }

            lblNewErrorRateValue.Text = _minErrorEpoch.ToString();

            // Decimal remainder. With the default of 1000 the curve clears at iterations 0, 1000,
            // 2000 and so on.
            if (cbAutoClear.Checked && (e.Iteration%numAutoClear.Value) == 0)
            {
                ClearGraph();
            }

            // Epochs 0 to 2 are never plotted.
            if (e.Iteration > 2 && chTrain != null)
            {
                // With a step of 50, points go in at 3, 50, 100, 150 and so on.
                if (e.Iteration == 3 || e.Iteration % GetEveryNEpochValue() == 0)
                {
                    _lineError.AddPoint(e.Iteration, dCurrentError);

                    _maxError = Math.Max(_maxError, dCurrentError);

                    // The Y range runs from the lowest error seen to the highest error plotted
                    // since the last clear.
                    if (chTrain.GraphPane.YAxis.Scale.Max != _maxError)
                    {
                        chTrain.GraphPane.YAxis.Scale.Max = _maxError;
                    }

                    if (chTrain.GraphPane.YAxis.Scale.Min != _minError)
                    {
                        chTrain.GraphPane.YAxis.Scale.Min = _minError;
                    }

                    chTrain.GraphPane.XAxis.Scale.Max = e.Iteration;

                    // On the first point with a step above 1, the X range is stretched to the step
                    // (for example 50) so that the first interval shows.
                    if (e.Iteration == 3 && GetEveryNEpochValue() != 1)
                    {
                        chTrain.GraphPane.XAxis.Scale.Max = GetEveryNEpochValue();
                    }

                    RefreshChart();
                }
            }

            // AutoStop is raised again on every later epoch while the count stays at or above the
            // limit. With 500, it fires once 500 epochs pass without a strictly lower error.
            if (cbAutoStop.Checked && numAutoStop.Value <= _minErrorEpoch)
            {
                if (AutoStop != null)
                {
                    AutoStop(this, EventArgs.Empty);
                }
            }

            // Processes pending messages, such as the repaint and any button clicks, between
            // epochs.
            Application.DoEvents();
        }

        private int GetEveryNEpochValue()
        {
            // Initialize selects an item; with none selected, Convert.ToInt32(null) returns 0.
            return Convert.ToInt32(numEveryNEpoch.SelectedItem);
        }

        /// <summary>
        /// Empties the curve and restarts the X axis at the last iteration, keeping _minError so
        /// the Y minimum stays the overall low.
        /// </summary>
        private void ClearGraph()
        {
            _lineError.Clear();

            chTrain.GraphPane.XAxis.Scale.Min = _trainingIteration;

            if (GetEveryNEpochValue() != 1)
            {
                // Aligns to the next multiple of the step. For iteration 1234 and step 50:
                // truncate(24.68)=24, plus 1 is 25, times 50 is 1250; the maximum becomes 1300.
                chTrain.GraphPane.XAxis.Scale.Min = (Math.Truncate(_trainingIteration/GetEveryNEpochValue()) + 1) * GetEveryNEpochValue();
                chTrain.GraphPane.XAxis.Scale.Max = chTrain.GraphPane.XAxis.Scale.Min + GetEveryNEpochValue();
            }

            // Lets the Y maximum shrink to the errors plotted after the clear.
            _maxError = 0;

            RefreshChart();
        }

        public override void Clear()
        {
            // A full reset for a new run. _minError set to 0 here is reseeded by EndEpoch at
            // iteration 0.
            _minErrorEpoch = 0;
            _minError = _trainingIteration = 0;
            _maxError = 0;
            _lineError.Clear();
            lblNewErrorRateValue.Text = "";
            // Default ranges: X from 1 to 100 and Y from 0 to 1, until EndEpoch rescales.
            chTrain.GraphPane.XAxis.Scale.Min = 1;
            chTrain.GraphPane.XAxis.Scale.Max = 100;
            chTrain.GraphPane.YAxis.Scale.Min = 0;
            chTrain.GraphPane.YAxis.Scale.Max = 1;

            RefreshChart();
        }

        private void btnClearGraphs_Click(object sender, EventArgs e)
        {
            ClearGraph();
        }

        private void btnBeginTraining_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is subscribed; the same holds for the other
            // event-raising methods.
            if (GoTraining != null)
            {
                GoTraining(this, EventArgs.Empty);
            }
        }

        private void btnStopTraining_Click(object sender, EventArgs e)
        {
            if (StopTraining != null)
            {
                StopTraining(this, EventArgs.Empty);
            }
        }

        private void btnContinueTraining_Click(object sender, EventArgs e)
        {
            if (ContinueTraining != null)
            {
                ContinueTraining(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Set buttons before begin training 
        /// </summary>
        public override void SetEnabledBeforeTraining()
        {
            // Each chained assignment keeps this control's button and the form's tsb and mni items
            // in the same state. Before training, only starting is enabled.
            btnTraining.Enabled = NeuroLabForm.tsbTraining.Enabled = NeuroLabForm.mniTraining.Enabled = true;
            btnStop.Enabled = NeuroLabForm.tsbStop.Enabled = NeuroLabForm.mniStop.Enabled = false;
            btnContinue.Enabled = NeuroLabForm.tsbContinue.Enabled = NeuroLabForm.mniContinue.Enabled = false;
            btnClearGraphs.Enabled = false;
        }

        /// <summary>
        /// Set buttons when training
        /// </summary>
        public override void SetEnabledWhenTraining()
        {
            btnTraining.Enabled = NeuroLabForm.tsbTraining.Enabled = NeuroLabForm.mniTraining.Enabled = false;
            btnStop.Enabled = NeuroLabForm.tsbStop.Enabled = NeuroLabForm.mniStop.Enabled = true;
            btnContinue.Enabled = NeuroLabForm.tsbContinue.Enabled = NeuroLabForm.mniContinue.Enabled = false;
            // Clearing the graph is allowed during training and during a pause, but not before
            // training.
            btnClearGraphs.Enabled = true;
        }

        /// <summary>
        /// Set buttons when training pause
        /// </summary>
        public override void SetEnabledWhenTrainingPause()
        {
            btnTraining.Enabled = NeuroLabForm.tsbTraining.Enabled = NeuroLabForm.mniTraining.Enabled = false;
            btnStop.Enabled = NeuroLabForm.tsbStop.Enabled = NeuroLabForm.mniStop.Enabled = false;
            btnContinue.Enabled = NeuroLabForm.tsbContinue.Enabled = NeuroLabForm.mniContinue.Enabled = true;
            btnClearGraphs.Enabled = true;
        }

        /// <summary>
        /// Uniform triggered button setting
        /// </summary>
        /// <param name="enabled">Enabled buttons</param>
        public override void SetEnabledWhenLock(bool enabled)
        {
            // Sets all four button groups to the same value.
            btnTraining.Enabled = NeuroLabForm.tsbTraining.Enabled = NeuroLabForm.mniTraining.Enabled = enabled;
            btnStop.Enabled = NeuroLabForm.tsbStop.Enabled = NeuroLabForm.mniStop.Enabled = enabled;
            btnContinue.Enabled = NeuroLabForm.tsbContinue.Enabled = NeuroLabForm.mniContinue.Enabled = enabled;
            btnClearGraphs.Enabled = enabled;
        }

        /// <summary>
        /// Beginning training
        /// </summary>
        public void TrainingClick()
        {
            // Raises the same event as btnTraining's click, so the form can start training through
            // the same path.
            if (GoTraining != null)
            {
                GoTraining(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stopping training
        /// </summary>
        public void StopClick()
        {
            if (StopTraining != null)
            {
                StopTraining(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Continuing training
        /// </summary>
        public void ContinueClick()
        {
            if (ContinueTraining != null)
            {
                ContinueTraining(this, EventArgs.Empty);
            }
        }

        private void numShowEveryNEpoch_ValueChanged(object sender, EventArgs e)
        {
            
        }
    }
}
