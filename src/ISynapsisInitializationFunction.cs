/*
 * The contract for producing the starting weight of one synapse.
 */
namespace NL
{
  public interface ISynapsisInitializationFunction
  {
    double InitializeWeight();
  }
}
