/*
 * Lists search directions, next and previous, valued 1 and 3.
 */
namespace Dallanix
{
	public enum FindType
	{
		Next = 1,
		Previous = 3,
	}
}
