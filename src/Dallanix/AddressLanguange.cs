/*
 * Address language choice, local or foreign, with explicit integer values.
 */
namespace Dallanix
{
    public enum AddressLanguange
    {
        Local = 1,
        Foreign = 3
    }
}
