/*
 * Two states; Active is 0, so an unset value reads Active.
 */
namespace Dallanix
{
	public enum Durable
	{
		Active = 0,
		Buffer = 1,
	}
}
