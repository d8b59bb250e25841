/*
 * The contract for an error measure between one actual value and one predicted value.
 */
namespace NL
{
  interface IErrorFunction
  {
    double Calc(double actual, double predicted);
  }
}
