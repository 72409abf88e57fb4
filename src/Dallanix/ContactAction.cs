/*
 * Lists document-opening actions for contacts, with odd values 1 to 9.
 */
namespace Dallanix
{
	public enum ContactAction
	{
		OpenQuotation = 1,
		OpenBillingNote = 3,
		OpenTaxInvoiceReceipt = 5,
		OpenPurchaseOrder = 7,
		OpenPurchase = 9,
	}
}
