/*
 * Builds the evaluation view, which runs the current network over one symbol or a whole data
 * source and buckets the results by network output. A click on the Evaluate button, or
 * EvaluateClick, leads to CalcEvaluate, which uses the tree selection to pick the per-symbol path
 * or CalcEvaluateOnDataSet. Both paths fill Train through the same chain of calls, make one
 * Evaluate record per observation and pass the list to ShowEvaluate. ShowEvaluate groups the
 * records into output ranges and writes one list row per range. The owner-draw handlers then paint
 * the last column as a bar that reads the row Tag and the shared _showPctAvg flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WealthLab;

namespace NL
{
	public partial class EvaluateControl : BaseControl
	{
		/// <summary>
		/// Gives the bar colours for the last column, looked up by an index from 0 to 100 in
		/// DrawPctOfAverage.
		/// </summary>
		private GradientMap _map;
		/// <summary>
		/// Output bounds of the latest run; ShowEvaluate uses them to estimate a predicted value
		/// for ranges that hold no observations.
		/// </summary>
		private double _outputMax;
		private double _outputMin;

		/// <summary>
		/// Cleared while a calculation runs and set again when it ends, so repaints fired by
		/// Application.DoEvents skip the bar column.
		/// </summary>
		private bool _showPctAvg = true;

		public EvaluateControl()
		{
			InitializeComponent();
			_map = new GradientMap();
			CreateIncrementItems();
			cbIncrement.SelectedIndex = 3;
			// select 1 as increment
			btnCancel.ForeColor = Color.Red;
		}

		/// <summary>
		/// The item order matters: the constructor picks index 3, and ShowEvaluate converts the
		/// chosen item to double to get the range width.
		/// </summary>
		private void CreateIncrementItems()
		{
			cbIncrement.Items.Add(0.1);
			cbIncrement.Items.Add(0.2);
			cbIncrement.Items.Add(0.5);
			cbIncrement.Items.Add(1);
			cbIncrement.Items.Add(2);
			cbIncrement.Items.Add(5);
		}

		public void ShowDataSources()
		{
			trvEvaluate.ShowDataSources();
		}

		
		#region Event Handler Methods

		/// <summary>
		/// Disables the button and calls DoEvents so the wait cursor shows before the long
		/// calculation; finally restores both even after an error, and any exception is shown as a
		/// message box.
		/// </summary>
		private void btnEvaluate_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				btnEvaluate.Enabled = false;
				Application.DoEvents();
				CalcEvaluate();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
				btnEvaluate.Enabled = true;
				Application.DoEvents();
			}
		}
		#endregion Event Handler Methods

		#region Private Methods

		/// <summary>
		/// One observation. ShowEvaluate reads only IndicatorOutput, PredictedOutput and
		/// ActualOutput; IndicatorOutput is the raw network output times 100.
		/// </summary>
		private class Evaluate
		{
			public double IndicatorOutput;
			public double PredictedOutputRaw;
			public double PredictedOutput;
			public double ActualOutput;
			public double ActualOutputRaw;
		}

		/// <summary>
		/// Sorts by IndicatorOutput and cuts the span into increment-wide ranges. Example with
		/// increment 0.5 and outputs 12.3 and 13.7: begin = trunc(24.6)*0.5 = 12 and end =
		/// trunc(27.4)*0.5+0.5 = 14, which gives the ranges 12, 12.5, 13 and 13.5; 12.3 goes to 12
		/// and 13.7 goes to 13.5.
		/// </summary>
		private void ShowEvaluate(List<Evaluate> eval, double avgActualOutput, double avgPredictedOutput)
		{
			lsvEvaluate.Items.Clear();
			// An empty list leaves the view cleared and returns before the first and last elements
			// are read.
			if (eval.Count == 0)
				return;
			List<Evaluate> evaluate = (from p in eval
				orderby p.IndicatorOutput
				select p).ToList();

			double increment = Convert.ToDouble(cbIncrement.SelectedItem);
			double begin = (Math.Truncate(evaluate[0].IndicatorOutput / increment)) * increment;
			double end = (Math.Truncate(evaluate[evaluate.Count - 1].IndicatorOutput / increment)) * increment + increment;
			Dictionary<double, EvaluateItem> ranges = new Dictionary<double, EvaluateItem>();
			for (double rangeStart = begin; rangeStart < end; rangeStart += increment)
			{
				// Keys are rounded to 3 places because repeated addition of steps such as 0.1
				// drifts; the lookup key below is rounded the same way so the two match.
				ranges.Add(Math.Round(rangeStart, 3), new EvaluateItem());
			}

			for (int i = 0; i < evaluate.Count; i++)
			{
				double key = (Math.Truncate(evaluate[i].IndicatorOutput/increment))*increment;
				key = Math.Round(key, 3);
				ranges[key].Count++;
				ranges[key].PredOutput += evaluate[i].PredictedOutput;
				ranges[key].ActOutput += evaluate[i].ActualOutput;
				
			}
			const string NUM_FORMAT = "F3";
			// Whole-number increments print labels such as "12 to 13"; fractional ones print one
			// decimal, such as "12.0 to 12.5".
			string format = increment == Math.Truncate(increment) ? "F0" : "F1";
			foreach (KeyValuePair<double, EvaluateItem> item in ranges)
			{
				ListViewItem lvi = new ListViewItem();
				lvi.Text = item.Key.ToString(format) + " to " + (item.Key + increment).ToString(format);
				lvi.SubItems.Add((item.Value.PredOutput/item.Value.Count).ToString(NUM_FORMAT));
				lvi.SubItems.Add(item.Value.Count.ToString());
				lvi.SubItems.Add((item.Value.ActOutput/item.Value.Count).ToString(NUM_FORMAT));
				// The range's average actual output as a percent difference from the overall
				// average. An empty range gives 0/0, which is NaN, and the bar drawing skips that.
				double pctOfAverage = ((item.Value.ActOutput/item.Value.Count) - avgActualOutput)/avgActualOutput*100;
				lvi.SubItems.Add(pctOfAverage.ToString(NUM_FORMAT));
				// The same value goes into column 5, but owner drawing paints a bar in that column
				// instead of this text.
				lvi.SubItems.Add(pctOfAverage.ToString(NUM_FORMAT));
				
				// DrawPctOfAverage reads this Tag both for the row's own bar and to find the
				// largest magnitude across all rows.
				lvi.Tag = pctOfAverage;
				if (item.Value.Count == 0)
				{
					// For a range with no observations, the range midpoint is mapped back to an
					// output value. With key 12, increment 0.5, min 10 and max 20: p = 12.25/100 =
					// 0.1225, so the estimate is 10 + 0.1225*10 = 11.225.
					double p = (item.Key + increment/2)/100;
					double expectedValue = p*(_outputMax - _outputMin) + _outputMin;
					lvi.SubItems[1].Text = expectedValue.ToString(NUM_FORMAT);

					lvi.SubItems[3].Text = "N/A";
					lvi.SubItems[4].Text = "N/A";
					lvi.SubItems[5].Text = "";
					foreach (ListViewItem.ListViewSubItem lviItem in lvi.SubItems)
					{
						lviItem.ForeColor = Color.Gray;
					}
				}
				lsvEvaluate.Items.Add(lvi);
			}
			lblAvgActualOutput.Text = @"Average Output of all Observation: " + avgActualOutput.ToString(NUM_FORMAT);
		}

		/// <summary>
		/// Maps the radio buttons to a period; with neither of the other two checked, the result is
		/// InSample.
		/// </summary>
		private EvaluatePeriod GetEvaluatePeriod()
		{
			if (rbOutSample.Checked)
				return EvaluatePeriod.OutSample;
			if (rbUseAllData.Checked)
				return EvaluatePeriod.All;
			return EvaluatePeriod.InSample;
		}

		/// <summary>
		/// A root node (no parent) is a whole data source. A child node is a symbol, and its
		/// parent's Tag holds the DataSource that provides the bars.
		/// </summary>
		private void CalcEvaluate()
		{
			if (trvEvaluate.SelectedNode != null)
			{
				if (trvEvaluate.SelectedNode.Parent == null)
				{
					CalcEvaluateOnDataSet();
					return;
				}
				//for Evaluate only for file/symbol selected in TreeView
				_showPctAvg = false;
				WealthLab.DataSource ds = trvEvaluate.SelectedNode.Parent.Tag as DataSource;
				string symbolName = trvEvaluate.SelectedNode.Text;
				Bars bars = ds.Provider.RequestData(ds, symbolName, DateTime.MinValue, DateTime.MaxValue, 0, false);
				Train train = new Train();
				// Order matters: the scripts fill the series, ConvertSeriesToDouble applies the
				// period and data selection, and Normalize scales them using the min/max stored
				// with the current network.
				train.ExecuteScript(bars, ds, NeuroLabForm.InputScript, ScriptType.Input);
				train.ExecuteScript(bars, ds, NeuroLabForm.OutputScript, ScriptType.Output);
				train.Network = NeuroLabForm.CurrentNetwork.Network;
				train.Network.InitializeForCalc();
				train.ConvertSeriesToDouble(GetEvaluatePeriod(), NeuroLabForm.DataSelection);
				train.SetMinMaxToValues(NeuroLabForm.CurrentNetwork.MinAndMax);
				train.Normalize();

				int count = train.NormalizeOutput.Count;
				List<Evaluate> lst = new List<Evaluate>();
				double range = train.Output.Max - train.Output.Min;
				_outputMax = train.Output.Max;
				_outputMin = train.Output.Min;

				double avgActualOutput = 0;
				double avgPredictedOutput = 0;

				for (int i = 0; i < count; i++)
				{
					// One input vector per observation, taken from column i of each normalized
					// input series.
					double[] inputs = new double[train.Inputs.Count];
					for (int k = 0; k < train.NormalizeInputs.Count; k++)
					{
						inputs[k] = train.NormalizeInputs[k][i];
					}
					
					double output = train.Network.CalcOutputs(inputs)[0];
					Evaluate eval = new Evaluate();
					eval.IndicatorOutput = output * 100;
					eval.PredictedOutputRaw = output;
					// Converts the 0..1 output back to output units with this run's output range;
					// with min 10, max 20 and output 0.3, the result is 13.
					eval.PredictedOutput = output * range + train.Output.Min;
					eval.ActualOutput = train.Output[i];
					eval.ActualOutputRaw = train.NormalizeOutput[i];
					lst.Add(eval);

					avgActualOutput += eval.ActualOutput;
					avgPredictedOutput += eval.PredictedOutput;
					Application.DoEvents();
				}
				// If count is zero the averages are 0/0 (NaN), but ShowEvaluate returns on the
				// empty list before using them.
				ShowEvaluate(lst, avgActualOutput / count, avgPredictedOutput / count);
				_showPctAvg = true;
				return;
			}
			NeuroLabForm.MessagePleaseSelectSymbol();
		}

		private void CalcEvaluateOnDataSet()
		{
			_showPctAvg = false;
			WealthLab.DataSource dataSource = trvEvaluate.SelectedNode.Tag as DataSource;
			Train train = new Train();
			train.Network = NeuroLabForm.CurrentNetwork.Network;
			train.Network.InitializeForCalc();
			// Reuses the script results already held by the form's Train when it came from the
			// same data source, and otherwise runs both scripts again with progress shown.
			if (NeuroLabForm.Train != null && NeuroLabForm.Train.DataSourceName != null && 
				NeuroLabForm.Train.DataSourceName == dataSource.Name)
			{
				// The reused results are added to new lists on this Train, not assigned as the
				// form's own list objects.
				train.InputsNL = new List<NeuroLab>();
				train.OutputsNL = new List<NeuroLab>();
				train.InputsNL.AddRange(NeuroLabForm.Train.InputsNL);
				train.OutputsNL.AddRange(NeuroLabForm.Train.OutputsNL);
			}
			else
			{
				train.ProgressExecute += t_ProgressExecute;
				train.ExecuteScript(dataSource, NeuroLabForm.InputScript, ScriptType.Input);
				train.ExecuteScript(dataSource, NeuroLabForm.OutputScript, ScriptType.Output);
			}
			train.ConvertSeriesToDouble(GetEvaluatePeriod(), NeuroLabForm.DataSelection);
			train.SetMinMaxToValues(NeuroLabForm.CurrentNetwork.MinAndMax);
			train.Normalize();

			int count = train.NormalizeOutput.Count;
			List<Evaluate> lst = new List<Evaluate>();
			double range = train.Output.Max - train.Output.Min;
			_outputMax = train.Output.Max;
			_outputMin = train.Output.Min;

			double avgActualOutput = 0;
			double avgPredictedOutput = 0;

			for (int i = 0; i < count; i++)
			{
				double[] inputs = new double[train.Inputs.Count];
				for (int k = 0; k < train.NormalizeInputs.Count; k++)
				{
					inputs[k] = train.NormalizeInputs[k][i];
				}

				double output = train.Network.CalcOutputs(inputs)[0];
				Evaluate eval = new Evaluate();
				eval.IndicatorOutput = output * 100;
				eval.PredictedOutputRaw = output;
				eval.PredictedOutput = output * range + train.Output.Min;
				eval.ActualOutput = train.Output[i];
				eval.ActualOutputRaw = train.NormalizeOutput[i];
				lst.Add(eval);

				avgActualOutput += eval.ActualOutput;
				avgPredictedOutput += eval.PredictedOutput;
				Application.DoEvents();
			}
			ShowEvaluate(lst, avgActualOutput/count, avgPredictedOutput/count);
			_showPctAvg = true;
		}

		private void t_ProgressExecute(object sender, ProgressChangedEventArgs e)
		{
			NeuroLabForm.ShowInfoText(string.Format("Progress: {0}%", (e.ProgressPercentage).ToString()));
		}

		#endregion Private Methods

		/// <summary>
		/// Only column 5 is custom drawn, and only when rows exist and no calculation is running;
		/// all other cells use default drawing.
		/// </summary>
		private void lsvEvaluate_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			if (e.ColumnIndex != 5)
			{
				e.DrawDefault = true;
				return;
			}
			if (lsvEvaluate.Items.Count > 0 && _showPctAvg)
			{
				DrawPctOfAverage(e);
			}
			
		}

		/// <summary>
		/// Draws a bar from the cell centre whose length is the row's value relative to the largest
		/// absolute value in the list. Example: value -20 with a maximum of 40 gives relative 0.5,
		/// so the bar runs leftward half of halfWidth, with colour index 75.
		/// </summary>
		private void DrawPctOfAverage(DrawListViewSubItemEventArgs e)
		{
			double maxValue = 0;
			double value = (double) e.Item.Tag;
			foreach (ListViewItem lvi in lsvEvaluate.Items)
			{
				// NaN Tags from empty ranges fail this comparison, so they never become the
				// maximum.
				if (Math.Abs((double) lvi.Tag) > maxValue)
					maxValue = Math.Abs((double) lvi.Tag);
			}

			int centerX = e.Bounds.Location.X + e.Bounds.Width/2;
			int y = e.Bounds.Location.Y;
			int halfWidth = e.Bounds.Width/2;
			double relativeValue = Math.Abs(value/maxValue);
			// Covers a NaN row value and a maximum of zero (all rows at 0 give 0/0); nothing is
			// drawn then.
			if (double.IsNaN(relativeValue) || double.IsInfinity(relativeValue))
				return;
			double barWidth = halfWidth*relativeValue;

			Rectangle rect = new Rectangle();
			Color c;
			if (value < 0)
			{
				// Negative values use the upper half of the gradient (50 to 100) and grow leftward
				// from the centre; positive values use 50 down to 0 and grow rightward.
				c = _map.GetColor(50 + Convert.ToInt32(relativeValue*50));
				rect.Location = new Point(Convert.ToInt32(centerX - barWidth), y);
			}
			else
			{
				c = _map.GetColor(50 - Convert.ToInt32(relativeValue * 50));
				rect.Location = new Point(centerX, y);
			}
			
			using (SolidBrush sb = new SolidBrush(c))
			{
				rect.Size = new Size(Convert.ToInt32(barWidth), e.Bounds.Height);
				e.Graphics.FillRectangle(sb, rect);
			}
		}

		private void lsvEvaluate_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		/// <summary>
		/// Resets the label to the same text it has at startup and removes all rows.
		/// </summary>
		public override void Clear()
		{
			lblAvgActualOutput.Text = @"Average Output of all Observations:     ";
			lsvEvaluate.Items.Clear();
		}

		#region Public members

		public void EvaluateClick()
		{
			btnEvaluate_Click(btnEvaluate, EventArgs.Empty);
		}

		/// <summary>
		/// Keeps the panel button, the form's menu item and its toolbar button in step: all are
		/// disabled while locked and enabled otherwise.
		/// </summary>
		public override void SetEnabledWhenLock(bool enabled)
		{
			btnEvaluate.Enabled = NeuroLabForm.mniEvaluate.Enabled = NeuroLabForm.tsbEvaluate.Enabled = !enabled;
		}

		public override void SetEnabledWhenTraining()
		{
			btnEvaluate.Enabled = NeuroLabForm.mniEvaluate.Enabled = NeuroLabForm.tsbEvaluate.Enabled = true;
		}
		#endregion Public members

		/// <summary>
		/// Running sums for one output range; ShowEvaluate divides them by Count to get the
		/// averages.
		/// </summary>
		private class EvaluateItem
		{
			public int Count { get; set; }

			public double PredOutput { get; set; }

			public double ActOutput { get; set; }
		}
	}
}
