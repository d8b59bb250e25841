/*
 * List of doubles that also carries a description, plus the Min and Max used when it is
 * normalized.
 */
using System.Collections.Generic;

namespace NL
{
    public class Values : List<double>
    {
        public string Description { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }

        public Values() { }
        public Values(string description)
            : this()
        {
            this.Description = description;
        }
    }
}
