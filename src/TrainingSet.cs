/*
 * An ordered list of training samples with no extra behavior.
 */
using System.Collections.Generic;

namespace NL
{
  public class TrainingSet : List<TrainingSample>
  {
    public TrainingSet()
    {
    }
  }
}
