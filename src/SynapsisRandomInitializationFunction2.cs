/*
 * Draws a starting weight uniformly from -0.5 up to, but not including, 0.5.
 */
namespace NL
{
	public class SynapsisRandomInitializationFunction2 : ISynapsisInitializationFunction
	{
    public double InitializeWeight()
    {
      return RandomGenerator.NextDouble() - 0.5; 
    }
	}

}
