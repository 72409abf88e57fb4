/*
 * Declares a single payroll payment method, Kplus, with value 1.
 */
namespace Dallanix
{
	public enum PayrollPaymentMetthod
	{
		Kplus = 1,
	}
}
