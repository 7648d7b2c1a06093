// Stand-in for Accord.Statistics' WeibullDistribution, which no package source here serves.
// It hands the sampling on to MathNet.Numerics' Weibull distribution.
using MathNet.Numerics.Distributions;

namespace Accord.Statistics.Distributions.Univariate
{
    /// <summary>
    /// Weibull distribution of the given shape and scale.
    /// </summary>
    public class WeibullDistribution
    {
        private readonly Weibull weibull;

        public WeibullDistribution(double shape, double scale)
        {
            this.weibull = new Weibull(shape, scale);
        }

        /// <summary>
        /// Draws one random sample.
        /// </summary>
        public double Generate()
        {
            return this.weibull.Sample();
        }
    }
}
