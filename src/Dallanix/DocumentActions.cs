/*
 * Lists document upgrade, payment and reset actions numbered consecutively from 100 to 124.
 * Related entries are not always adjacent: UpgradeToCashInvoice is 101, but its partial and
 * deposit variants sit at 119, 120 and 124.
 */
namespace Dallanix
{
	public enum DocumentActions
	{
		UpgradeToBillingNote = 100,
		UpgradeToCashInvoice = 101,
		UpgradeToBillingNotePartials = 102,
		UpgradeToBillingNoteDeposit = 103,
		UpgradeToReceivableInvoice = 104,
		UpgradeToInvoice = 105,
		UpgradeToInvoicePartials = 106,
		UpgradeToInvoiceDeposit = 107,
		UpgradeToReceipt = 108,
		UpgradeToBatchReceipt = 109,
		UpgradeToPurchaseOrder = 110,
		UpgradeToPurchase = 111,
		UpgradeToCreditNote = 112,
		UpgradeToDebitNote = 113,
		UpgradeToExpense = 114,
		ReceiptPayment = 115,
		AlreadyReceipt = 116,
		Reset = 117,
		UpgradeToBatchBillingNote = 118,
		UpgradeToCashInvoicePartials = 119,
		UpgradeToCashInvoiceDeposit = 120,
		UpgradeToReceiptPartials = 121,
		UpgradeToBillingNoteLastDeposit = 122,
		UpgradeToInvoiceLastDeposit = 123,
		UpgradeToCashInvoiceLastDeposit = 124,
	}
}
