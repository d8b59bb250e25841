/*
 * Gives every synapse the same starting weight of 0.5.
 */
namespace NL
{
  public class Synapsis0dot5InitializationFunction : ISynapsisInitializationFunction
	{
    public double InitializeWeight()
    {
      return 0.5;
    }
  }
}
