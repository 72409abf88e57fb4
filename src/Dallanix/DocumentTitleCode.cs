/*
 * Lists document title codes numbered consecutively 1 to 3, not odd.
 */
namespace Dallanix
{
	public enum DocumentTitleCode
	{
		Receipt = 1,
		TaxInvoice = 2,
		TaxInvoiceReceipt = 3,
	}
}
