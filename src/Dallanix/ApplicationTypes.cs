/*
 * Application type choice: Javascript is 0 and NativeConfidential is 1.
 */
namespace Dallanix
{
    public enum ApplicationTypes
    {
        Javascript = 0,
        NativeConfidential = 1
    };
}
