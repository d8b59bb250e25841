/*
 * Names which part of the data an evaluation covers: all, in-sample or out-of-sample.
 */
namespace NL
{
	public enum EvaluatePeriod
	{
		All,
		InSample,
		OutSample
	}

}
