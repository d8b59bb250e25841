/*
 * The contract for a neuron's activation: its value, its slope at a point, and a fresh copy.
 */
namespace NL
{
  public interface IActivationFunction
  {
    double Activate(double value);
    double Derivative(double value);
    IActivationFunction Clone();
  }
}
