/*
 * Lists discount modes: none by default, a percentage, or a value.
 */
namespace Dallanix
{
	public enum DiscountTypes
	{
		None = 0,
		Percent = 1,
		Value = 3,
	}
}
