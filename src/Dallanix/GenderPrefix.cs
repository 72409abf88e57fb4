/*
 * Lists name prefixes Mr, Mrs and Ms with values 1, 3, 5.
 */
namespace Dallanix
{
	public enum GenderPrefix
	{
		Mr = 1,
		Mrs = 3,
		Ms = 5,
	}
}
