/*
 * Shares one Random across the program and locks each call, because Random is not thread-safe.
 */
using System;

namespace NL
{
  static class RandomGenerator
  {
    private static Random _r = new Random();

    public static int Next()
    {
      lock (_r)
        return _r.Next();
    }
    public static int Next(int maxValue)
    {
      lock (_r)
        return _r.Next(maxValue);
    }
    public static int Next(int minValue, int maxValue)
    {
      lock (_r)
        return _r.Next(minValue, maxValue);
    }
    public static double NextDouble()
    {
      lock (_r)
        return _r.NextDouble();
    }

    /// <summary>
    /// This does nothing itself; calling it only makes sure the static field has been created.
    /// </summary>
    public static void Init()
    {
    }
  }
}
