/*
 * Two package options with explicitly assigned, non-consecutive integer values.
 */
namespace Dallanix
{
    public enum AISPackages
    {
        DALLANIX_60B = 1,
        DALLANIX_75B = 3
    }
}
