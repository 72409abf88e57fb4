/*
 * Ajax error kinds; the only member, UserExists, carries the value 101.
 */
namespace Dallanix
{
    public enum AjaxErrorType
    {
        UserExists = 101
    }
}
