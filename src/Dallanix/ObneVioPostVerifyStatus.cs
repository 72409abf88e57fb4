/*
 * Lists verification states; Pending is 0, then Success 1 and Fail 3.
 */
namespace Dallanix
{
	public enum ObneVioPostVerifyStatus
	{
		Pending = 0,
		Success = 1,
		Fail = 3,
	}
}
