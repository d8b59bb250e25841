using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NL
{
    /// <summary>
    /// Layers in order: the input layer first, then the hidden layers, the output layer last.
    /// </summary>
    [Serializable]
    public class Topology
    {
        /// <summary>
        /// The number of inputs that the default input script gives.
        /// </summary>
        private const int DEFAULT_INPUTS = 3;

        public List<Layer> Layers { get; set; }

        [XmlIgnore]
        public Layer InputLayer
        {
            get { return Layers[0]; }
        }

        [XmlIgnore]
        public Layer OutputLayer
        {
            get { return Layers[Layers.Count - 1]; }
        }

        [XmlIgnore]
        public List<Layer> HiddenLayers
        {
            get { return Layers.GetRange(1, Layers.Count - 2); }
        }

        public Topology()
        {
            Layers = new List<Layer>();
        }

        /// <summary>
        /// The layout of a new network: the default script's inputs, one hidden layer, one output.
        /// </summary>
        public static Topology Default()
        {
            Topology topology = new Topology();
            topology.Layers.Add(new Layer(DEFAULT_INPUTS));
            topology.Layers.Add(new Layer(DEFAULT_INPUTS));
            topology.Layers.Add(new Layer(1));
            return topology;
        }

        public void CreateNeuronsId()
        {
            for (int i = 0; i < Layers.Count; i++)
            {
                for (int j = 0; j < Layers[i].Neurons.Count; j++)
                {
                    Layers[i].Neurons[j].NeuronId = new NeuronId(i, j);
                }
            }
        }

        public Neuron GetNeuronById(NeuronId id)
        {
            return Layers[id.LayerNumber].Neurons[id.NeuronNumber];
        }

        /// <summary>
        /// Compares the structure only: the layer count and each layer's neuron count.
        /// </summary>
        public override bool Equals(object obj)
        {
            Topology topology = obj as Topology;
            if (topology == null || topology.Layers.Count != Layers.Count)
                return false;

            for (int i = 0; i < Layers.Count; i++)
            {
                if (topology.Layers[i].Neurons.Count != Layers[i].Neurons.Count)
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = Layers.Count;
            Layers.ForEach(p => hash = hash * 31 + p.Neurons.Count);
            return hash;
        }
    }
}
