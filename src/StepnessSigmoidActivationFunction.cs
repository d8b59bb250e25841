using System;

namespace NL
{
  /// <summary>
  /// Sigmoid of a scaled input. Larger steepness gives a sharper step.
  /// </summary>
  [Serializable]
  public class StepnessSigmoidActivationFunction : IActivationFunction
  {
    private double _stepness;

    public StepnessSigmoidActivationFunction(double stepness)
    {
      _stepness = stepness;
    }

    public double Activate(double value)
    {
      // With steepness 2, input 1 gives the same result as the plain sigmoid at 2, about 0.88.
      return (1.0 / (1.0 + Math.Exp(-_stepness * value)));
    }

    public double Derivative(double value)
    {
      double temp = Activate(value);

      // The inner factor of the chain rule: the steepness times the plain sigmoid's slope.
      return _stepness * temp * (1 - temp);
    }


    public IActivationFunction Clone()
    {
      return new StepnessSigmoidActivationFunction(_stepness);
    }
  }
}
