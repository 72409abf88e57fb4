/*
 * Account type, current or saving, with explicitly assigned integer values.
 */
namespace Dallanix
{
    public enum AccountType
    {
        Current = 1,
        Saving = 3
    }
}
