/*
 * Lists payment methods; TransferByKConnect is 51, outside the 0–9 run.
 */
namespace Dallanix
{
	public enum PaymentMethod {
		None = 0, // default
		Cash = 1,
		Cheque = 3,
		Transfer = 5,
		TransferByKConnect = 51, 
		CreditCard = 7,
		PushPay = 9,
	}
}
