/*
 * Holds a labelled numeric range, with the Description, UpperBound and LowerBound properties
 * reading and writing the same public fields directly.
 */
namespace App.Tables
{
    public class Measurement
    {
        public string Label;
        public double Upper;
        public double Lower;

        public Measurement()
        {
            this.Label = "";
        }

        /// <summary>
        /// The arguments come lower first, then upper, and nothing checks that lower is at most
        /// upper.
        /// </summary>
        public Measurement(string descr, double lower, double upper)
        {
            this.Label = descr;
            this.Lower = lower;
            this.Upper = upper;
        }

        public string Description
        {
            get => Label;
            set => Label = value;
        }

        public double UpperBound
        {
            get => Upper;
            set => Upper = value;
        }

        public double LowerBound
        {
            get => Lower;
            set => Lower = value;
        }
    }
}
