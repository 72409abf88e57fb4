/*
 * Lists sort directions, ascending 1 and descending 3; 0 matches neither.
 */
namespace Dallanix
{
	public enum OrderBy
	{
		Asc = 1,
		Desc = 3,
	}
}
