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
      // The slope of the identity is 1 everywhere.
      return 1;
    }

    public IActivationFunction Clone()
    {
      return new EmptyActivationFunction();
    }
  }
}
