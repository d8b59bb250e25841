/*
 * Draws a starting weight uniformly from 0 up to, but not including, 1.
 */
namespace NL
{
	public class SynapsisRandomInitializationFunction3 : ISynapsisInitializationFunction
	{
    public double InitializeWeight()
    {
      return RandomGenerator.NextDouble();
    }
	}
	
}
