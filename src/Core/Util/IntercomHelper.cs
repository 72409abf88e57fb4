/*
 * Derives a user hash by passing the username and a fixed key to SHA256CryptoProvider.ComputeHash.
 */
using Core.Security;

namespace Core.Util
{
    public class IntercomHelper
    {
        public static string GetUserHash(string username)
        {
            return SHA256CryptoProvider.ComputeHash(username, "INTERCOM_SECRET_PLACEHOLDER");
        }
    }
}
