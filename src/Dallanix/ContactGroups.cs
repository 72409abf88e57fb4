/*
 * Lists contact groups; Undefined takes 9, leaving 5 and 7 unused.
 */
namespace Dallanix
{
	public enum ContactGroups
	{
		Individual = 1,
		Juristic = 3,
		Undefined = 9,
	}
}
