/*
 * Lists chart filters whose values are day counts, except FilterCurrentYear at -1.
 */
namespace Dallanix
{
    public enum FilterChart
    {
        Filter30Days = 30,
        Filter60Days = 60,
        Filter90Days = 90,
        Filter180Days = 180,
        FilterLastYear = 365,
        FilterCurrentYear = -1,
    }
}
