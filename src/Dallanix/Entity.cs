/*
 * Lists PND form codes with odd values 1–15; PND1 is last at 15.
 */
namespace Dallanix
{
	public enum Entity
	{
		PND3 = 1,
		PND53 = 3,
		PND1K = 5,
		PND1KSpecial = 7,
		PND2 = 9,
		PND2K = 11,
		PND3K = 13,
		PND1 = 15,
	}
}
