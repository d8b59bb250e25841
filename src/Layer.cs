/*
 * Holds one layer's neurons and wires them to the next layer with one Synapsis per neuron pair.
 * The same Synapsis object goes into both neurons' Synapses lists. Values reads each neuron's
 * FunctionSignal in list order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NL
{
    [Serializable]
    public class Layer
    {
        public List<Neuron> Neurons { get; set; }
        public Layer()
        {
            this.Neurons = new List<Neuron>();
        }
        public Layer(int neuronCount):this()
        {
            Initialize(neuronCount);
        }

        public void Initialize(int neuronCount)
        {
            // Capacity may not drop below the current count, so a layer that already has neurons
            // needs a count at least that large. Neurons are appended, not replaced.
            this.Neurons.Capacity = neuronCount;
            for (int i = 0; i < neuronCount; i++)
            {
                Neurons.Add(new Neuron());
            }
        }
        public void CreateSynapses(Layer nextLayer)
        {
            this.Neurons.ForEach(
                p =>
                    {
                        Synapsis s;
                        foreach (Neuron neuron in nextLayer.Neurons)
                        {
                            // Wiring is all-to-all: 3 neurons feeding 4 give 12 synapses, each
                            // reachable from both of its ends.
                            s = new Synapsis(p, neuron);
                            p.Synapses.Add(s);
                            neuron.Synapses.Add(s);
                        }
                    }
                );
        }
        [XmlIgnore]
        public List<Synapsis> AllSynapsesForLayer
        {
            get 
            {
                List<Synapsis> synapses = new List<Synapsis>();
                // Each neuron's list holds its incoming and its outgoing links, so a synapse
                // appears in the results of both layers it joins.
                this.Neurons.ForEach(p => synapses.AddRange(p.Synapses));
                synapses.Capacity = synapses.Count;
                return synapses;
            }
        }
        public double[] Values()
        {
            double[] result = new double[Neurons.Count];
            for (int i = 0; i < Neurons.Count; i++)
            {
                result[i] = Neurons[i].FunctionSignal;
            }
            return result;
        }
    }
}
