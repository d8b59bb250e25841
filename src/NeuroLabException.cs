/*
 * An exception type that carries only a message text.
 */
namespace NL
{
	using System;

	using WealthLab;

	public class NeuroLabException : System.Exception
  {
    public NeuroLabException(string text) : base(text)
    { }
  }
}
