using System;
using System.Collections.Generic;
using System.Linq;

namespace NL
{
    /// <summary>
    /// Standard deviation of values around a given mean, divided by their count.
    /// </summary>
    public class StdDev
    {
        private readonly List<double> _values;
        private readonly double _mean;

        public StdDev(List<double> values, double mean)
        {
            _values = values;
            _mean = mean;
        }

        public double Calc()
        {
            return Math.Sqrt(_values.Sum(v => (v - _mean) * (v - _mean)) / _values.Count);
        }
    }
}
