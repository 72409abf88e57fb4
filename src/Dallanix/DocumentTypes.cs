/*
 * Lists document kinds with fixed values, mostly odd: 1 to 71 for trading and accounting
 * documents, 151 to 159 for drafts and 201 to 204 for payroll records. Each draft is its voucher's
 * value plus 100, for example JournalEntry 51 and DraftJournalEntry 151.
 */
namespace Dallanix
{
	public enum DocumentTypes
	{
		PurchaseOrder = 1,
		Quotation = 3,
		BillingNote = 5,
		TaxInvoice = 7,
		Receipt = 9,
		Expense = 13,
		Vendor = 15,
		WithHoldingTax = 17,
		BillingNotePartials = 19,
		TaxInvoicePartails = 21,
		Purchase = 23,
		PurchaseTax = 24,
		ReceivableInvoice = 25,
		AdjustInventory = 29,
		CreditNote = 31,
		DebitNote = 33,
		CashInvoice = 35,
		JournalEntry = 51,
		PurchaseVoucher = 53,
		SalesVoucher = 55,
		PaymentVoucher = 57,
		ReceivedVoucher = 59,
		ConversionBalance = 61,
		Transaction = 63,
		SupplierInvoice = 65,
		BatchTaxFiling = 67,
		FixedAsset = 69,
		Depreciation = 71,
		DraftJournalEntry = 151,
		DraftPurchaseVoucher = 153,
		DraftSalesVoucher = 155,
		DraftPaymentVoucher = 157,
		DraftReceivedVoucher = 159,
		Payroll = 201,
		PayrollDetail = 202,
		Employee = 203,
        PayrollPayment = 204,

    }
}
