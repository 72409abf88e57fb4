/*
 * Module kinds, from purchase orders to reports, numbered with odd values from 1 to 19.
 */
namespace Dallanix
{
    public enum ActionModule
    {
        PurchaseOrder = 1,
        Quotation = 3,
        BillingNote = 5,
        TaxInvoice = 7,
        Receipt = 9,
        CashReceipt = 11,
        Expense = 13,
        Vendor = 15,
        WithHoldingTax = 17,
        Report = 19
    }
}
