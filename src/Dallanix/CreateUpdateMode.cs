/*
 * Lists edit modes: single ones 1 to 11, batch ones 13 to 19.
 */
namespace Dallanix
{
	public enum CreateUpdateMode
	{
		Create = 1,
		Update = 3,
		View = 5,
		Upload = 7,
		Upgrade = 9,
		Delete = 11,
		BatchCreate = 13,
		BatchUpdate = 15,
		BatchUpgrade = 17,
		BatchDelete = 19,
	}
}
