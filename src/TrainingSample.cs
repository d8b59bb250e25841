/*
 * One training example: input values, the expected outputs, and a slot for the outputs the network
 * produces.
 */
namespace NL
{
  public class TrainingSample
  {
    public double[] Inputs;
    public double[] ActualOutputs;
    public double[] PredictedOutputs;

    public TrainingSample()
    {
    }

    /// <summary>
    /// Stores the given arrays by reference; PredictedOutputs stays null.
    /// </summary>
    public TrainingSample(double[] inputs, double[] actualOutputs)
    {
      Inputs = inputs;
      ActualOutputs = actualOutputs;
    }
  }
}
