/*
 * Lists JWT HMAC algorithms 0 to 2; HS256 is the unset default.
 */
namespace Dallanix
{
	public enum JwtHashAlgorithm
	{
		HS256 = 0,
		HS384 = 1,
		HS512 = 2,
	}
}
