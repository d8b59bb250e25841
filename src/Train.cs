/*
 * Collects training data for a network. Input and output scripts are run on one bar series or on
 * every symbol of a data source. The resulting NeuroLab series are copied into Values lists inside
 * a chosen bar window, scaled to the 0–1 range, and fed to Network as a TrainingSet. The steps
 * share state through public members, so their order matters: ExecuteScript fills InputNL/OutputNL
 * or InputsNL/OutputsNL, ConvertSeriesToDouble fills Inputs and Output, SetMinMaxToValues sets
 * each Min and Max, Normalize builds the scaled lists, and PrepareToTraining builds the set that
 * ContinueTraining reuses. This class never clears Inputs or Output, so repeating a conversion on
 * the same instance appends more rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WealthLab;
using System.ComponentModel;
using System.IO;

namespace NL
{
    class Train
    {
        /// <summary>
        /// Raw series, one Values per input-layer series, filled by ConvertSeriesToDouble.
        /// </summary>
        public List<Values> Inputs = new List<Values>();
        public Values Output = new Values();

        /// <summary>
        /// Scaled copies built by Normalize; index j here matches index j of Inputs.
        /// </summary>
        public List<Values> NormalizeInputs;
        public Values NormalizeOutput;
        public Network Network;

        /// <summary>
        /// Set only by the ExecuteScript overload that takes bars.
        /// </summary>
        public NeuroLab InputNL { get; private set; }
        public NeuroLab OutputNL { get; private set; }

        /// <summary>
        /// One NeuroLab per symbol, filled by the data-source overload. A non-null InputsNL
        /// switches ConvertSeriesToDouble to the per-symbol path.
        /// </summary>
        public List<NeuroLab> InputsNL { get; set; }
        public List<NeuroLab> OutputsNL { get; set; }
        
        /// <summary>
        /// Starts with an empty delegate, so raising the event never needs a null check.
        /// </summary>
        public event ProgressChangedEventHandler ProgressExecute = delegate { };

        /// <summary>
        /// With bars, the script is compiled and run, and its NeuroLab is kept as InputNL or
        /// OutputNL according to scriptType. Any other script type keeps nothing. With null bars
        /// the script is only compiled. dataSource is not used here.
        /// </summary>
        public ScriptExecutor ExecuteScript(Bars bars, DataSource dataSource, string script, ScriptType scriptType)
        {
            ScriptExecutor scriptExecutor = new ScriptExecutor(bars, script);
            if (bars != null)
            {
                scriptExecutor.CompileAndExecute();
                switch (scriptType)
                {
                    case ScriptType.Input: InputNL = scriptExecutor.NeuroLab; break;
                    case ScriptType.Output: OutputNL = scriptExecutor.NeuroLab; break;
                }
            }
            else
            {
                scriptExecutor.Compile();
            }
            return scriptExecutor;
        }


        public string DataSourceName;

        public ScriptExecutor ExecuteScript(DataSource dataSource, string script, ScriptType scriptType)
        {
            DataSourceName = (dataSource != null) ? dataSource.Name : null;
            ScriptExecutor scriptExecutor = null;

            // Input runs report progress from 0 to 50 and output runs from 50 to 100, so running
            // input then output covers the whole bar.
            int defaultProgress = (scriptType==ScriptType.Input)? 0:50;
            ProgressExecute(this, new ProgressChangedEventArgs(defaultProgress, null));

            // Both lists are created together only when InputsNL is null, so the first run creates
            // them and later runs append to them.
            if (InputsNL == null)
            {
                InputsNL = new List<NeuroLab>();
                OutputsNL = new List<NeuroLab>();
            }

            if (dataSource != null)
            {
                for (int i = 0; i < dataSource.Symbols.Count; i++)
                {
                    // DoEvents lets the UI repaint and handle input while each symbol's data is
                    // requested.
                    Application.DoEvents();
                    Bars bars = dataSource.Provider.RequestData(dataSource, dataSource.Symbols[i], DateTime.MinValue, DateTime.MaxValue, 0, false);
                    Application.DoEvents();
                    scriptExecutor = new ScriptExecutor(bars, script);
                    if (bars != null)
                    {
                        scriptExecutor.CompileAndExecute();
                        switch (scriptType)
                        {
                            case ScriptType.Input: InputsNL.Add(scriptExecutor.NeuroLab); break;
                            case ScriptType.Output: OutputsNL.Add(scriptExecutor.NeuroLab); break;
                        }
                    }
                    // Example: with 4 symbols and an output script, after the second symbol (i =
                    // 1) progress is 2/4/2*100+50 = 75.
                    double progress = (i + 1) / Convert.ToDouble(dataSource.Symbols.Count) / 2 * 100D + defaultProgress;
                    ProgressExecute(this, new ProgressChangedEventArgs(Convert.ToInt32(progress), null));
                    // Stops at the first symbol whose script has errors and returns that executor.
                    // Otherwise it returns the last symbol's executor, or null when dataSource is
                    // null or has no symbols.
                    if (scriptExecutor.HasErrors)
                    {
                        return scriptExecutor;
                    }
                }
            }
            return scriptExecutor;
        }

        /// <summary>
        /// Uses extremes supplied from outside instead of the data's own. Their counts must match
        /// Inputs, or a NeuroLabException is thrown.
        /// </summary>
        public void SetMinMaxToValues(MinAndMaxValues values)
        {
            if (Inputs.Count != values.MinInput.Count || Inputs.Count != values.MaxInput.Count)
            {
                throw new NeuroLabException("(Inputs.Count != minInput.Count) || (Inputs.Count != maxInput.Count)");
            }
            for (int i = 0; i < Inputs.Count; i++)
            {
                Inputs[i].Min = values.MinInput[i];
                Inputs[i].Max = values.MaxInput[i];
            }
            Output.Min = values.MinOutput;
            Output.Max = values.MaxOutput;
        }

        /// <summary>
        /// Takes each series' own extremes, so the normalized values span exactly 0 to 1.
        /// Enumerable.Min and Max throw InvalidOperationException on an empty series.
        /// </summary>
        public void SetMinMaxToValues()
        {
            Inputs.ForEach(p =>
                {
                    p.Min = Enumerable.Min(p);
                    p.Max = Enumerable.Max(p);
                });
            Output.Min = Enumerable.Min(Output);
            Output.Max = Enumerable.Max(Output);
        }

        /// <summary>
        /// Requires Min and Max to be set first. Each normalized list keeps the description and
        /// preallocated capacity of its source.
        /// </summary>
        public void Normalize()
        {
            NormalizeInputs = new List<Values>();
            Inputs.ForEach(p =>
                {
                    Values normalizeInput = new Values(p.Description);
                    normalizeInput.Capacity = p.Capacity;
                    NormalizeInputs.Add(normalizeInput);
                });
            for (int i = 0; i < Inputs.Count; i++)
            {
                Normalize(Inputs[i], NormalizeInputs[i]);
            }
            NormalizeOutput = new Values();
            NormalizeOutput.Description = Output.Description;
            NormalizeOutput.Capacity = Output.Capacity;
            Normalize(Output, NormalizeOutput);
        }

        /// <summary>
        /// Min-max scaling: with Min 10 and Max 30, a value of 25 maps to (25-10)/20 = 0.75. With
        /// supplied extremes, values beyond them fall outside 0..1.
        /// </summary>
        void Normalize(Values values, Values normalizeValues)
        {
            double maxMinusMin = values.Max - values.Min;
            foreach (double value in values)
            {
                normalizeValues.Add((value - values.Min) / maxMinusMin);
            }
        }

        /// <summary>
        /// Copies every bar of each InputNL series, with no window, no filter and no output. The
        /// length comes from the first series, so every series must have at least that many bars.
        /// </summary>
        public void ConvertSeriesToDouble()
        {
            int count = InputNL.InputLayer[0].Count;
            InputNL.InputLayer.ForEach(p =>
                {
                    Values input = new Values(p.Description);
                    input.Capacity = count;
                    Inputs.Add(input);
                });
            for (int i = 0; i < InputNL.InputLayer.Count; i++)
            {
                for (int j = 0; j < count; j++)
                {
                    Inputs[i].Add(InputNL.InputLayer[i][j]);
                }
            }
        }

        /// <summary>
        /// Applies the same window rules as the single-series overload to each symbol. InputsNL[k]
        /// and OutputsNL[k] are paired by index, so both lists must hold the symbols in the same
        /// order.
        /// </summary>
        void ConvertSeriesToDoubleForDataSource(EvaluatePeriod period, DataSelection dataSelection)
        {
            for (int inDS = 0; inDS < InputsNL.Count; inDS++)
            {
                // The window length comes from this symbol's first input series.
                int count = InputsNL[inDS].InputLayer[0].Count;

                int from = 0;
                int to = count;

                TrainingPeriod trainingPeriod = dataSelection.TrainingPeriod;
                int pctOfData = dataSelection.PctOfData;

                // Out-of-sample is the complement of the training window: First becomes Last, and
                // the percentage becomes 100 minus it.
                if (period == EvaluatePeriod.OutSample)
                {
                    if (dataSelection.TrainingPeriod == TrainingPeriod.First)
                        trainingPeriod = TrainingPeriod.Last;
                    else if (dataSelection.TrainingPeriod == TrainingPeriod.Last)
                        trainingPeriod = TrainingPeriod.First;

                    pctOfData = 100 - pctOfData;
                }
                if (period == EvaluatePeriod.InSample || period == EvaluatePeriod.OutSample)
                {
                    switch (trainingPeriod)
                    {
                        case TrainingPeriod.First:
                            to = Convert.ToInt32(count * (pctOfData / 100.0));
                            break;
                        case TrainingPeriod.Last:
                            from = count - Convert.ToInt32(count * (pctOfData / 100.0));
                            break;
                        default:
                            break;
                    }
                }
                from += dataSelection.LeadBars;
                to -= dataSelection.EndBars;
                // A window emptied by LeadBars and EndBars skips the symbol without touching
                // Inputs or Output.
                if (from >= to) continue;

                Output.Description = OutputsNL[inDS].OutputLayer.Description;

                // Input lists are created from the first symbol that yields a window, and later
                // symbols append to them. Every symbol must therefore expose the same input series
                // in the same order.
                if (Inputs.Count == 0)
                {
                    InputsNL[inDS].InputLayer.ForEach(p =>
                    {
                        Values input = new Values(p.Description);
                        Inputs.Add(input);
                    });
                }
                for (int i = 0; i < InputsNL[inDS].InputLayer.Count; i++)
                {
                    // Rows are taken every LoadEvery bars, and bars where this symbol's input
                    // FilterSeries is 0 are dropped.
                    for (int j = from; j < to; j += dataSelection.LoadEvery)
                    {
                        if (Filter(InputsNL[inDS], j) == false)
                        {
                            Inputs[i].Add(InputsNL[inDS].InputLayer[i][j]);
                        }
                    }
                }

                // The output uses the output NeuroLab's own filter, so rows stay aligned with the
                // inputs only when both filters drop the same bars.
                for (int i = from; i < to; i += dataSelection.LoadEvery)
                {
                    if (Filter(OutputsNL[inDS], i) == false)
                    {
                        Output.Add(OutputsNL[inDS].OutputLayer[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Example with 1000 bars, PctOfData 70 and TrainingPeriod First: InSample keeps bars
        /// 0..699. OutSample flips to Last with 30 % and keeps bars 700..999. Any other period
        /// keeps all 1000. LeadBars then moves the start up and EndBars moves the end down.
        /// </summary>
        public void ConvertSeriesToDouble(EvaluatePeriod period, DataSelection dataSelection)
        {
            if (InputsNL != null)
            {
                ConvertSeriesToDoubleForDataSource(period, dataSelection);
                return;
            }

            int count = InputNL.InputLayer[0].Count;

            int from = 0;
            int to = count;

            TrainingPeriod trainingPeriod = dataSelection.TrainingPeriod;
            int pctOfData = dataSelection.PctOfData;

            if (period == EvaluatePeriod.OutSample)
            {
                if (dataSelection.TrainingPeriod == TrainingPeriod.First)
                    trainingPeriod = TrainingPeriod.Last;
                else if (dataSelection.TrainingPeriod == TrainingPeriod.Last)
                    trainingPeriod = TrainingPeriod.First;

                pctOfData = 100 - pctOfData;
            }
            if (period == EvaluatePeriod.InSample || period == EvaluatePeriod.OutSample)
            {
                switch (trainingPeriod)
                {
                    case TrainingPeriod.First:
                        to = Convert.ToInt32(count * (pctOfData / 100.0));
                        break;
                    case TrainingPeriod.Last:
                        from = count - Convert.ToInt32(count * (pctOfData / 100.0));
                        break;
                    default:
                        break;
                }
            }
            from += dataSelection.LeadBars;
            to -= dataSelection.EndBars;
            if (from >= to) return;

            int capacity = to - from - 1;

            Output.Description = OutputNL.OutputLayer.Description;
            Output.Capacity = count;
            InputNL.InputLayer.ForEach(p =>
                {
                    Values input = new Values(p.Description);
                    input.Capacity = capacity;
                    Inputs.Add(input);
                });
            for (int i = 0; i < InputNL.InputLayer.Count; i++)
            {
                for (int j = from; j < to; j += dataSelection.LoadEvery)
                {
                    if (Filter(InputNL, j) == false)
                    {
                        Inputs[i].Add(InputNL.InputLayer[i][j]);
                    }
                }
            }
            for (int i = from; i < to; i += dataSelection.LoadEvery)
            {
                if (Filter(OutputNL, i) == false)
                {
                    Output.Add(OutputNL.OutputLayer[i]);
                }
            }
        }

        /// <summary>
        /// A bar is dropped only when the NeuroLab has a FilterSeries and its value at that bar is
        /// exactly 0. Without a FilterSeries, every bar is kept.
        /// </summary>
        bool Filter(NeuroLab nl, int index)
        {
            if (nl.FilterSeries != null)
            {
                    if (nl.FilterSeries[index] == 0)
                    {
                        return true;
                    }
            }
            return false;
        }

        TrainingSet _set;

        /// <summary>
        /// Each output row i becomes one sample whose input vector is row i of every normalized
        /// input. Every NormalizeInputs list therefore needs at least NormalizeOutput.Count values.
        /// The set is kept in _set for ContinueTraining.
        /// </summary>
        public void PrepareToTraining()
        {
            _set = new TrainingSet();
            for (int i = 0, count = NormalizeOutput.Count; i < count; i++)
            {
                double[] input = new double[NormalizeInputs.Count];
                for (int j = 0; j < input.Length; j++)
                {
                    input[j] = NormalizeInputs[j][i];
                }
                TrainingSample sample = new TrainingSample(input, new double[] { NormalizeOutput[i] });
                _set.Add(sample);
            }
            Network.Train(_set, 10000000);
        }

        void SaveTrainingSet()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0, count = NormalizeOutput.Count; i < count; i++)
            {
                string line = "";
                double[] input = new double[NormalizeInputs.Count];
                for (int j = 0; j < input.Length; j++)
                {
                    line += NormalizeInputs[j][i].ToString() + ";";
                }
                line += NormalizeOutput[i];
                sb.AppendLine(line);
            }
            StreamWriter sw = new StreamWriter(@"c:\set.txt");
            try
            {
                sw.Write(sb.ToString());
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Trains again on the set kept by PrepareToTraining, which must have run first.
        /// </summary>
        public void ContinueTraining()
        {
            Network.Train(_set, 10000000);
        }
    }
}
