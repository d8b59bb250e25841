/*
 * Runs a layered feed-forward network held in Topology. InitializeForTrain assigns neuron ids,
 * rebuilds the links, randomises the weights and sets sigmoid activations. Train(sample) runs a
 * forward pass and measures the error, then computes gradients from the output layer back through
 * the hidden layers and only then adjusts the weights. Train(set, epochs) shuffles the samples
 * each epoch, averages their errors, raises EndEpoch and stops early when IsStopped is set. Only
 * Topology and Version are written to XML, and Deserialize reconnects the synapses through neuron
 * ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace NL
{
    public class Network
    {
        public Topology Topology { get; set; }
        [XmlIgnore]
        public double Error;
        [XmlIgnore]
        public double Momentum;
        /// <summary>
        /// Used as the first epoch of the next Train(set, ...) call and set to the index of the
        /// epoch most recently finished.
        /// </summary>
        [XmlIgnore]
        public int Iteration;
        [XmlIgnore]
        public MeanSquaredErrorFunction ErrorFunction = new MeanSquaredErrorFunction();
        [XmlIgnore]
        public double TrainingRate = 0.1;
        public int Version = 1;
        public Network()
        {
        }

        public Network(Topology topology)
        {
            this.Topology = topology;
        }

        public void ClearSynapses()
        {
            for (int i = 0; i < Topology.Layers.Count; i++)
            {
                // Each neuron gets a fresh empty list, so CreateSynapses does not add links on top
                // of old ones.
                Topology.Layers[i].Neurons.ForEach(n => { n.Synapses = new List<Synapsis>(); });
            }
        }

        public void CreateSynapses()
        {
            // The last layer has no next layer, so wiring stops one layer short.
            for (int i = 0; i < Topology.Layers.Count - 1; i++)
            {
                Layer nextLayer = Topology.Layers[i + 1];
                Topology.Layers[i].CreateSynapses(nextLayer);
            }
        }

        public void InitializeSynapses(ISynapsisInitializationFunction func)
        {
            // A synapse between two layers is listed by both of them, so Initialize runs on it
            // twice.
            Topology.Layers.ForEach(p => p.AllSynapsesForLayer.ForEach(k => k.Initialize(func)));
        }

        public void InitializeActivationFunction()
        {
            InitializeActivationFunction(new SigmoidActivationFunction());
        }

        public void InitializeActivationFunction(IActivationFunction activationFunction)
        {
            // Every neuron gets its own Clone rather than the instance passed in.
            Topology.InputLayer.Neurons.ForEach(p => p.ActivationFunction = activationFunction.Clone());
            Topology.HiddenLayers.ForEach(p => p.Neurons.ForEach(k => k.ActivationFunction = activationFunction.Clone()));
            Topology.OutputLayer.Neurons.ForEach(p => p.ActivationFunction = activationFunction.Clone());
        }
        /// <summary>
        /// Order matters: the error is measured from the forward pass before any weight changes,
        /// and it is returned as that pre-update value.
        /// </summary>
        public double Train(TrainingSample sample)
        {
            sample.PredictedOutputs = CalcOutputs(sample.Inputs);
            double result = GetErrorValue(sample);
            CalcLocalGradientForOutputLayer(sample);
            CalcLocalGradientForHiddenLayers();
            AdjustWeights();

            return result;
        }

        public void InitializeForTrain()
        {
            // Ids must exist before the links are built, because RestoreNeuronsById later finds
            // neurons through them.
            Topology.CreateNeuronsId();
            ClearSynapses();
            CreateSynapses();
            InitializeSynapses(new SynapsisRandomInitializationFunction());
            InitializeActivationFunction(new SigmoidActivationFunction());
        }

        public void InitializeForCalc()
        {
            RestoreNeuronsById();
            InitializeActivationFunction(new SigmoidActivationFunction());
        }

        [XmlIgnore]
        public bool IsStopped { get; set; }
        public delegate void EndEpochEventHandler(object sender, EndEpochEventArgs e);
        public event EndEpochEventHandler EndEpoch;
        public void Train(TrainingSet set, int epochCount)
        {
            this.IsStopped = false;
            // Resumes at Iteration; if Iteration is already at or past epochCount, no epoch runs.
            for (int epoch = this.Iteration; epoch < epochCount; epoch++)
            {
                int[] order = RandomOrder(set.Count);
                double error = 0.0;
                for (int i = 0; i < set.Count; i++)
                {
                    TrainingSample sample = set[order[i]];
                    error += this.Train(sample);
                }
                // With errors 0.2, 0.4 and 0.6 over three samples, Error is 0.4. An empty set
                // gives 0/0, which is NaN.
                this.Error = error / set.Count;
                this.Iteration = epoch;
                if(this.EndEpoch!=null)
                {
                    EndEpoch(this, new EndEpochEventArgs(this.Error, this.Iteration));
                }
                // The check comes after EndEpoch, so a handler that sets IsStopped ends training
                // once the current epoch is done.
                if (this.IsStopped)
                    return;
            }
        }

        private int[] RandomOrder(int count)
        {
            int[] order = new int[count];
            for (int i = 0; i < count; i++)
            {
                order[i] = i;
            }
            // Only swaps are made, so the result stays a permutation. With count 3 and draws 2, 2,
            // 0: [0,1,2] becomes [2,1,0], then [2,0,1], then [1,0,2].
            for (int i = 0; i < count; i++)
            {
                int pos = RandomGenerator.Next(count);
                int temp = order[i];
                order[i] = order[pos];
                order[pos] = temp;
            }
            return order;
        }

        private void CalcLocalGradientForOutputLayer(TrainingSample sample)
        {
            for (int k = 0; k < sample.ActualOutputs.Length; k++)
            {
                // The error signal is the target minus the prediction: a target of 1.0 and a
                // prediction of 0.7 give 0.3. The output layer needs at least as many neurons as
                // there are targets.
                Topology.OutputLayer.Neurons[k].CalcLocalGradient(sample.ActualOutputs[k] - sample.PredictedOutputs[k]);
                Topology.OutputLayer.Neurons[k].CalcDelta(TrainingRate, Momentum);
            }
        }
        private void CalcLocalGradientForHiddenLayers()
        {
            // Hidden layers run from the last to the first, so each is handled after the layer
            // that follows it.
            for (int i = Topology.HiddenLayers.Count - 1; i >= 0; i--)
            {
                // All gradients in a layer are computed before any of its deltas.
                Topology.HiddenLayers[i].Neurons.ForEach(n => { n.CalcLocalGradient(); });
                Topology.HiddenLayers[i].Neurons.ForEach(n => { n.CalcDelta(TrainingRate, Momentum); });
            }
        }
        private void AdjustWeights()
        {
            // Weights change only after every gradient and delta for the sample exists.
            // Input-layer neurons are not adjusted here.
            Topology.OutputLayer.Neurons.ForEach(n => { n.AdjustWeight(); });
            for (int i = Topology.HiddenLayers.Count - 1; i >= 0; i--)
            {
                Topology.HiddenLayers[i].Neurons.ForEach(n => { n.AdjustWeight(); });
            }
        }

        public double GetErrorValue(TrainingSample sample)
        {
            if (sample.ActualOutputs.Length != sample.PredictedOutputs.Length)
                throw new NeuroLabEngineException("sample.Outputs.Length != predictedOutputs.Length");

            double result = 0.0;
            for (int i = 0; i < sample.ActualOutputs.Length; i++)
            {
                // This is a sum over outputs, not a mean; Train(set, ...) averages it per sample.
                result += ErrorFunction.Calc(sample.ActualOutputs[i], sample.PredictedOutputs[i]);
            }
            return result;
        }

        public double[] CalcOutputs(double[] inputs)
        {
            if (inputs.Length != Topology.InputLayer.Neurons.Count)
                throw new NeuroLabEngineException("inputs.Length != Topology.InputLayer.Items.Count");
            for (int i = 0; i < inputs.Length; i++)
            {
                // Inputs become signals directly, with no activation applied to them.
                Topology.InputLayer.Neurons[i].FunctionSignal = inputs[i];
            }

            // Starts at 1 and goes forward, so each layer computes from the signals the layer
            // before it has just set.
            for (int i = 1; i < Topology.Layers.Count; i++)
            {
                Topology.Layers[i].Neurons.ForEach(p => { p.CalcLocalField(); p.CalcFunctionSignal(); });
            }

            return Topology.OutputLayer.Values();
        }

        public void Serialize(string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Network));
                xs.Serialize(sw, this);
            }
        }

        public static Network Deserialize(string fileName)
        {
            Network source = null;
            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(Network));
                    source = (Network)xs.Deserialize(sr);
                }
            }
            catch
            {
                // On any read or parse failure the result is null.
                return source;
            }
            if (source != null)
            {
                // Links and activation functions are not stored in the XML, so they are rebuilt
                // after loading.
                source.RestoreNeuronsById();
                source.InitializeActivationFunction();
            }

            return source;
        }

        private void RestoreNeuronsById()
        {
            foreach (Layer layer in Topology.Layers)
            {
                layer.AllSynapsesForLayer.ForEach(
                    s =>
                        {
                            // Only missing references are filled, so links that are already set
                            // are kept.
                            if (s.SourceNeuron == null)
                                s.SourceNeuron = Topology.GetNeuronById(s.SourceNeuronId);
                            if (s.TargetNeuron == null)
                                s.TargetNeuron = Topology.GetNeuronById(s.TargetNeuronId);
                        }
                    );
            }
        }
    }

    public class EndEpochEventArgs : EventArgs
    {
        public readonly double Error;
        public readonly int Iteration;
        public EndEpochEventArgs(double error, int iteration)
        {
            this.Error = error;
            this.Iteration = iteration;
        }
    }
}
