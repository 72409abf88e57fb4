namespace Dallanix
{
	/// <summary>
	/// DallaNixUserResendCode is 100, set apart from the 1 to 4 range.
	/// </summary>
	public enum MobileVerifyStatus
	{
		Verify = 1,
		Update = 2,
		Cancel = 3,
		Terminate = 4,
		DallaNixUserResendCode = 100,
	}
}
