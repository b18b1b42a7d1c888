/*
 * Checks Fit on an eight-value sample. Sturges gives four unit intervals from 1 to 5, and the
 * value 5 joins the last interval, giving counts 1, 2, 3, 2.
 */
using Xunit;

namespace RayleighDistributionCalculator
{
    public class FitTests
    {
        [Fact]
        public void FitsSampleCheckedByHand()
        {
            RayleighData d = MainForm.Fit(new double[] { 1, 2, 2, 3, 3, 3, 4, 5 });
            Assert.Equal(4, d.kb);
            Assert.Equal(1, d.hb);
            Assert.Equal(new double[] { 1, 2, 3, 2 }, d.mu);
            Assert.Equal(3.25, d.rs);
            Assert.Equal(2.1937, d.sigma, 4);
            Assert.Equal(2.9427, d.W, 4);
        }
    }
}
