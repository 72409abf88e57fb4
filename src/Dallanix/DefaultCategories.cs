/*
 * Declares one default category, Uncategorized, with the value 1.
 */
namespace Dallanix
{
	public enum DefaultCategories
	{
		Uncategorized = 1,
	}
}
