/*
 * Gives every synapse the same starting weight of 1.
 */
namespace NL
{
	public class Synapsis1dot0InitializationFunction : ISynapsisInitializationFunction
	{
    public double InitializeWeight()
    {
      return 1;
    }
	}
	
}
