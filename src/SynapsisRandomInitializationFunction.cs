/*
 * Draws a starting weight uniformly from -1 up to, but not including, 1.
 */
namespace NL
{
  public class SynapsisRandomInitializationFunction : ISynapsisInitializationFunction
  {
    public double InitializeWeight()
    {
      return RandomGenerator.NextDouble() * 2 - 1; 
    }
  }
}
