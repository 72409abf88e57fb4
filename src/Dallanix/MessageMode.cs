/*
 * Lists insert, update and delete modes numbered 0 to 2; Insert is default.
 */
namespace Dallanix
{
	public enum MessageMode
	{
		Insert = 0,
		Update = 1,
		Delete = 2,
	}
}
