/*
 * Lists the culture choices EN and TH, valued 10 and 20.
 */
namespace Dallanix
{
	public enum CultureType
	{
		EN = 10,
		TH = 20,
	}
}
