/*
 * Lists document serial modes with odd values 1, 3 and 5.
 */
namespace Dallanix
{
	public enum DocumentSerialMode
	{
		New = 1,
		Update = 3,
		Random = 5,
	}
}
