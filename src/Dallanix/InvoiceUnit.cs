/*
 * Lists invoice line units with odd values from 1 through 11.
 */
namespace Dallanix
{
    public enum InvoiceUnit
    {
        Centimeters = 1,
        Millimeters = 3,
        Meters = 5,
        Pieces = 7,
        Hours = 9,
        Days = 11
    }
}
