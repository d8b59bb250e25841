namespace NL
{
  public class EmptyActivationFunction : IActivationFunction
  {
    public double Activate(double value)
    {
      // Passes the value through unchanged.
      return value;
    }

    public double Derivative(double value)
    {
      return value;
    }

    public IActivationFunction Clone()
    {
      return new EmptyActivationFunction();
    }
  }
}
