/*
 * Exercises the network engine and Train's data pipeline without the lab window: learning on a
 * small set, XML save and load, activation derivatives, size checks, slicing, filtering and
 * normalizing script output, and the topology editor. In Series the values equal their bar index,
 * so each expected array reads directly as the bars kept. TrainOn gives that one result to Train
 * as both its input source and its output source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WealthLab;
using Xunit;

namespace NL.Tests
{
    public class EngineTests : LabTest
    {
        private static Topology Layout(params int[] sizes)
        {
            Topology topology = new Topology();
            topology.Layers.AddRange(sizes.Select(n => new Layer(n)));
            return topology;
        }

        /// <summary>
        /// Built as Begin Training builds it, and trained on a learnable set: y = (a + b) / 2.
        /// </summary>
        private static Network Trained(int epochs, List<double> errors)
        {
            Network network = new Network(Layout(2, 3, 1));
            network.InitializeForTrain();
            network.TrainingRate = 0.5;
            network.Momentum = 0.1;
            TrainingSet set = new TrainingSet();
            // The 25 samples form a 5 by 5 grid. a = i % 5 / 4 and b = i / 5 / 4 each run over 0,
            // 0.25, ..., 1, and the target (a + b) / 2 is written as the index sum over 8. For i =
            // 7, a = 0.5 and b = 0.25, so the target is 3 / 8 = 0.375.
            for (int i = 0; i < 25; i++)
                set.Add(new TrainingSample(new[] { i % 5 / 4.0, i / 5 / 4.0 }, new[] { (i % 5 + i / 5) / 8.0 }));
            // Iterations count from 0, and the first test expects exactly epochs errors. So
            // setting IsStopped in the handler for iteration epochs - 1 ends training after that
            // epoch.
            network.EndEpoch += (s, e) =>
            {
                errors.Add(e.Error);
                network.IsStopped = e.Iteration == epochs - 1;
            };
            network.Train(set, 100000);
            return network;
        }

        [Fact]
        public void TrainingLowersTheEpochErrorAndStopsAfterTheEpochThatSetIsStopped()
        {
            List<double> errors = new List<double>();

            Trained(300, errors);

            Assert.Equal(300, errors.Count);
            Assert.True(errors.Last() < errors.First() / 5);
        }

        [Fact]
        public void ATrainedNetworkSavedAsXmlCalculatesTheSameOutputs()
        {
            NeuralNetwork saved = new NeuralNetwork("Saved") { IsTrained = true };
            saved.Network = Trained(50, new List<double>());
            saved.MinAndMax.MinInput.Add(-2);
            saved.MinAndMax.MaxOutput = 7;
            saved.DataSelection.PctOfData = 70;
            string file = Path.Combine(Path.GetTempPath(), "Saved");
            saved.Serialize(file);

            NeuralNetwork loaded = NeuralNetwork.Deserialize(file);
            // Serialize and Deserialize are given the same path. The loaded network is readied
            // with InitializeForCalc before it calculates, and its outputs must then equal the
            // saved network's exactly.
            loaded.Network.InitializeForCalc();

            double[] inputs = { 0.3, 0.9 };
            Assert.Equal(saved.Network.CalcOutputs(inputs), loaded.Network.CalcOutputs(inputs));
            Assert.Equal(-2, loaded.MinAndMax.MinInput.Single());
            Assert.Equal(7, loaded.MinAndMax.MaxOutput);
            Assert.Equal(70, loaded.DataSelection.PctOfData);
        }

        [Fact]
        public void EachActivationDerivativeIsTheSlopeOfItsActivation()
        {
            IActivationFunction[] functions =
                { new SigmoidActivationFunction(), new EmptyActivationFunction(), new StepnessSigmoidActivationFunction(2) };

            // Each derivative is compared with a central difference, (f(x + h) - f(x - h)) / 2h
            // with h = 1e-6, to six decimals, at a negative point, at zero and at a positive
            // point.
            foreach (IActivationFunction function in functions)
                foreach (double x in new[] { -1.5, 0, 0.7 })
                    Assert.Equal((function.Activate(x + 1e-6) - function.Activate(x - 1e-6)) / 2e-6, function.Derivative(x), 6);
        }

        [Fact]
        public void MismatchedInputsAndOutputsThrow()
        {
            Network network = new Network(Layout(2, 2, 1));
            network.InitializeForTrain();

            // A 2-2-1 network takes two inputs, so three throw. GetErrorValue throws because one
            // predicted output does not match two expected outputs.
            Assert.Throws<NeuroLabEngineException>(() => network.CalcOutputs(new double[3]));
            Assert.Throws<NeuroLabEngineException>(() => network.GetErrorValue(
                new TrainingSample(new double[2], new double[2]) { PredictedOutputs = new double[1] }));
        }

        /// <summary>
        /// A script's result on bars 0..count-1: inputs equal to the bar, the output ten times it,
        /// and a filter that is 0 on the given bars.
        /// </summary>
        private static NeuroLab Series(int count, params int[] filtered)
        {
            Bars bars = new Bars("X", BarScale.Daily, 0);
            for (int i = 0; i < count; i++)
                bars.Add(DateTime.Today.AddDays(i), 1, 1, 1, 1, 1);
            DataSeries input = new DataSeries(bars, "In"), output = new DataSeries(bars, "Out"), filter = new DataSeries(bars, "F");
            for (int i = 0; i < count; i++)
            {
                input[i] = i;
                output[i] = i * 10;
                filter[i] = filtered.Contains(i) ? 0 : 1;
            }
            NeuroLab nl = new NeuroLab();
            nl.Input(input);
            nl.Output(output);
            nl.Filter(filter);
            return nl;
        }

        private static Train TrainOn(NeuroLab nl)
        {
            Train train = new Train();
            // The same NeuroLab is set by reflection as both InputNL and OutputNL.
            typeof(Train).GetProperty("InputNL").SetValue(train, nl);
            typeof(Train).GetProperty("OutputNL").SetValue(train, nl);
            return train;
        }

        /// <summary>
        /// With 10 bars and PctOfData 40, the in-sample window is 4 bars: bars 0-3 when training on
        /// the first part and bars 6-9 on the last. OutSample is the other 6 bars, and All ignores
        /// the window.
        /// </summary>
        [Theory]
        [InlineData(EvaluatePeriod.InSample, TrainingPeriod.First, new double[] { 0, 1, 2, 3 })]
        [InlineData(EvaluatePeriod.InSample, TrainingPeriod.Last, new double[] { 6, 7, 8, 9 })]
        [InlineData(EvaluatePeriod.OutSample, TrainingPeriod.First, new double[] { 4, 5, 6, 7, 8, 9 })]
        [InlineData(EvaluatePeriod.OutSample, TrainingPeriod.Last, new double[] { 0, 1, 2, 3, 4, 5 })]
        [InlineData(EvaluatePeriod.All, TrainingPeriod.First, new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 })]
        public void ConvertSeriesToDoubleTakesTheInSampleWindowOrItsComplement(EvaluatePeriod period, TrainingPeriod first, double[] bars)
        {
            Train train = TrainOn(Series(10));

            train.ConvertSeriesToDouble(period, new DataSelection { TrainingPeriod = first, PctOfData = 40, LeadBars = 0 });

            Assert.Equal(bars, train.Inputs.Single());
            Assert.Equal(bars.Select(b => b * 10), train.Output);
        }

        [Fact]
        public void ConvertSeriesToDoubleTrimsLeadAndEndBarsStepsAndDropsFilteredBars()
        {
            Train train = TrainOn(Series(20, 6));

            // From 20 bars, LeadBars 2 skips bars 0-1 and EndBars 5 drops bars 15-19. LoadEvery 2
            // keeps 2, 4, 6, ..., 14, and the filter's 0 on bar 6 removes it.
            train.ConvertSeriesToDouble(EvaluatePeriod.All, new DataSelection { LeadBars = 2, EndBars = 5, LoadEvery = 2 });

            Assert.Equal(new double[] { 2, 4, 8, 10, 12, 14 }, train.Inputs.Single());
            Assert.Equal(new double[] { 20, 40, 80, 100, 120, 140 }, train.Output);
        }

        [Fact]
        public void ConvertSeriesToDoubleForADataSetAppendsEverySymbol()
        {
            Train train = new Train
            {
                InputsNL = new List<NeuroLab> { Series(4), Series(3) },
                OutputsNL = new List<NeuroLab> { Series(4), Series(3) }
            };

            // LeadBars applies to each symbol on its own: 4 bars give 1-3 and 3 bars give 1-2,
            // appended in list order.
            train.ConvertSeriesToDouble(EvaluatePeriod.All, new DataSelection { LeadBars = 1 });

            Assert.Equal(new double[] { 1, 2, 3, 1, 2 }, train.Inputs.Single());
            Assert.Equal(new double[] { 10, 20, 30, 10, 20 }, train.Output);
        }

        [Fact]
        public void NormalizeMapsMinAndMaxOntoZeroAndOne()
        {
            Train train = TrainOn(Series(5));
            train.ConvertSeriesToDouble(EvaluatePeriod.All, new DataSelection { LeadBars = 0 });
            // Bounds come from the values, inputs 0 to 4 and outputs 0 to 40. Normalizing is (x -
            // min) / (max - min), so input 1 becomes 0.25 and output 10 becomes 10 / 40 = 0.25.
            train.SetMinMaxToValues();

            train.Normalize();

            Assert.Equal(new[] { 0, 0.25, 0.5, 0.75, 1 }, train.NormalizeInputs.Single());
            Assert.Equal(new[] { 0, 0.25, 0.5, 0.75, 1 }, train.NormalizeOutput);
        }

        [Fact]
        public void SavedBoundsForAnotherInputCountAreRefused()
        {
            Train train = TrainOn(Series(5));
            train.ConvertSeriesToDouble(EvaluatePeriod.All, new DataSelection { LeadBars = 0 });
            // These bounds cover two inputs while the set has one, so SetMinMaxToValues throws.
            MinAndMaxValues bounds = new MinAndMaxValues();
            bounds.MinInput.AddRange(new double[] { 0, 0 });
            bounds.MaxInput.AddRange(new double[] { 1, 1 });

            Assert.Throws<NeuroLabException>(() => train.SetMinMaxToValues(bounds));
        }

        [Fact]
        public void TopologyTabAddsSizesAndRemovesHiddenLayers()
        {
            Form form = Show(new Form());
            TopologyControl control = new TopologyControl();
            form.Controls.Add(control);
            control.Topology = Layout(4, 2, 1);

            // Add is clicked before the size is set to 6, yet 4, 6, 1 is expected. So the added
            // layer ends with 6, and removing the first list item drops the original 2-neuron
            // layer.
            Get<Button>(control, "btnAdd").PerformClick();
            Get<NumericUpDown>(control, "numNeuronInHiddenLayer").Value = 6;
            Get<ListView>(control, "lsvHiddenLayers").Items[0].Selected = true;
            Get<Button>(control, "btnRemove").PerformClick();

            Assert.Equal(new[] { 4, 6, 1 }, control.Topology.Layers.Select(l => l.Neurons.Count));
        }

        [Fact]
        public void TopologiesAreEqualByLayerSizes()
        {
            // Assert.Equal uses Topology equality, which compares layer sizes, not instances.
            Assert.Equal(Layout(3, 5, 1), Layout(3, 5, 1));
            Assert.NotEqual(Layout(3, 5, 1), Layout(3, 4, 1));
        }
    }
}
