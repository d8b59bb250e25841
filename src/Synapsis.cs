using System;
using System.Xml.Serialization;

namespace NL
{
    /// <summary>
    /// Weighted link from a source neuron to a target neuron. Only the ids are saved; the neurons
    /// are found again from them after loading.
    /// </summary>
    [Serializable]
    public class Synapsis
    {
        public NeuronId SourceNeuronId { get; set; }
        public NeuronId TargetNeuronId { get; set; }
        [XmlIgnore]
        public Neuron SourceNeuron { get; set; }
        [XmlIgnore]
        public Neuron TargetNeuron { get; set; }
        public double Weight { get; set; }
        [XmlIgnore]
        public double Delta { get; set; }

        public Synapsis()
        {
        }

        public Synapsis(Neuron source, Neuron target)
        {
            SourceNeuron = source;
            TargetNeuron = target;
            SourceNeuronId = source.NeuronId;
            TargetNeuronId = target.NeuronId;
        }

        public void Initialize(ISynapsisInitializationFunction function)
        {
            Weight = function.InitializeWeight();
            Delta = 0;
        }
    }
}
