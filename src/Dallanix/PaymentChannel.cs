/*
 * Lists payment channels with odd values from 1 through 11.
 */
namespace Dallanix
{
	public enum PaymentChannel
	{
		Omise = 1,
		InAppIOS = 3,
		InAppAndriod = 5,
        UssdAis = 7,
		BankTranfer = 9,
		PrePaidSerial = 11
    }
}
