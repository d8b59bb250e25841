/*
 * The logistic function 1/(1+e^-x), whose slope is computed from its own output.
 */
using System;

namespace NL
{
  [Serializable]
  public class SigmoidActivationFunction : IActivationFunction
  {

    public double Activate(double value)
    {
      return (1.0 / (1.0 + Math.Exp(-value)));
    }

    /// <summary>
    /// At 0 the output is 0.5, so the slope is 0.25, its largest value.
    /// </summary>
    public double Derivative(double value)
    {
      double temp = Activate(value);

      return temp * (1 - temp);
    }


    public IActivationFunction Clone()
    {
      return new SigmoidActivationFunction();
    }
  }
}
