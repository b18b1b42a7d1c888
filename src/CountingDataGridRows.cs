/*
 * Holds one pair of text values, both null until a caller sets them.
 */
namespace RayleighDistributionCalculator
{
    public class CountingDataGridRows
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
