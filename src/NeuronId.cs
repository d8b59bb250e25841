/*
 * Identifies a neuron by its layer and its position in that layer; ToString gives layer 1, neuron
 * 3 as "1;3".
 */
using System;

namespace NL
{
  [Serializable]
  public class NeuronId
  {
    public int LayerNumber { get; set; }
    public int NeuronNumber { get; set; }

    public NeuronId()
    {
    }

    public NeuronId(int layerNumber, int neuronNumber)
    {
      LayerNumber = layerNumber;
      NeuronNumber = neuronNumber;
    }

    public override string ToString()
    {
      return LayerNumber.ToString() + ";" + NeuronNumber.ToString();
    }
  }
}
