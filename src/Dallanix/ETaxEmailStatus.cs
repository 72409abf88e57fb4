/*
 * Lists e-tax email states; None is 0, then odd values 1–5.
 */
namespace Dallanix
{
	public enum ETaxEmailStatus
	{
		None = 0,
		Sent = 1,
		Edit = 3,
		Cancel = 5,
	}
}
