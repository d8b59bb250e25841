/*
 * A network node that keeps both its incoming and its outgoing synapses in one list and runs the
 * backpropagation steps on them. Each step picks its synapses by direction. Incoming synapses,
 * where this neuron is the target, feed the weighted sum and the weight updates. Outgoing
 * synapses, where it is the source, feed the hidden-layer gradient. CalcFunctionSignal reads the
 * LocalField from CalcLocalField, and CalcDelta reads the LocalGradient from a CalcLocalGradient
 * overload. AdjustWeight applies the Delta from CalcDelta.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace NL
{
  [Serializable]
  public class Neuron
  {
    public NeuronId NeuronId { get; set; }
    public List<Synapsis> Synapses { get; set; }
    /// <summary>
    /// Bias is used only for its Weight and Delta, which are added to the local field inside the
    /// activation and derivative calls.
    /// </summary>
    public Synapsis Bias = new Synapsis();

    /// <summary>
    /// These are not written to XML, so ActivationFunction must be assigned again after loading,
    /// before any Calc call.
    /// </summary>
    [XmlIgnore]
    public IActivationFunction ActivationFunction;
    [XmlIgnore]
    public double LocalGradient;
    [XmlIgnore]
    public double LocalField;
    [XmlIgnore]
    public double FunctionSignal;

		public Neuron()
		{
			Synapses = new List<Synapsis>();
		}

    public void CalcLocalField()
    {
      LocalField = 0;

      foreach (Synapsis synapsis in Synapses)
      {
        if (synapsis.TargetNeuron == this)
        {
          LocalField += synapsis.SourceNeuron.FunctionSignal * synapsis.Weight;
        }
      }
    }

    public void CalcFunctionSignal()
    {
      FunctionSignal = ActivationFunction.Activate(LocalField + Bias.Weight);
    }


    public void CalcDelta(double trainingRate, double momentum)
    {
      foreach (Synapsis synapsis in Synapses)
      {
        if (synapsis.TargetNeuron == this)
        {
          // Momentum keeps part of the previous step: with Delta 0.1, momentum 0.9, rate 0.5,
          // gradient 0.2 and source signal 1, the new Delta is 0.09 + 0.1 = 0.19.
          synapsis.Delta = (synapsis.Delta * momentum) + trainingRate * LocalGradient * synapsis.SourceNeuron.FunctionSignal;
        }
      }

      // The bias delta has no momentum term and acts as if its input signal were 1.
      Bias.Delta = trainingRate * LocalGradient;
    }

    /// <summary>
    /// This is the output-layer form, where the error is supplied by the caller.
    /// </summary>
    public void CalcLocalGradient(double error)
    {
      LocalGradient = error * ActivationFunction.Derivative(LocalField + Bias.Weight);
    }

    /// <summary>
    /// This is the hidden-layer form; each target's LocalGradient must already be computed, so
    /// layers are processed from the output backward.
    /// </summary>
    public void CalcLocalGradient()
    {
      double temp = 0;

      foreach (Synapsis synapsis in Synapses)
      {
        if (synapsis.SourceNeuron == this)
        {
          temp += synapsis.TargetNeuron.LocalGradient * synapsis.Weight;
        }
      }

      LocalGradient = temp * ActivationFunction.Derivative(LocalField + Bias.Weight);
    }

    /// <summary>
    /// Each call adds Delta once more, so calling it twice without CalcDelta in between doubles the
    /// step.
    /// </summary>
    public void AdjustWeight()
    {
      foreach (Synapsis synapsis in Synapses)
      {
        if (synapsis.TargetNeuron == this)
        {
          synapsis.Weight += synapsis.Delta;
        }
      }

      Bias.Weight += Bias.Delta;
    }

  }
}
