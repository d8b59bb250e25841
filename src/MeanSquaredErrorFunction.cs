/*
 * Half the squared difference, so actual 3 and predicted 1 give 2.
 */
using System;

namespace NL
{
  [Serializable]
  public class MeanSquaredErrorFunction : IErrorFunction
  {
    public double Calc(double actual, double predicted)
    {
      return Math.Pow(actual - predicted, 2) * 0.5;
    }
  }
}
