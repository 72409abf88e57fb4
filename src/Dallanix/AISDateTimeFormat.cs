/*
 * Date-time format choice with a single member, Default, valued 1.
 */
namespace Dallanix
{
    public enum AISDateTimeFormat
    {
        Default = 1
    }
}
