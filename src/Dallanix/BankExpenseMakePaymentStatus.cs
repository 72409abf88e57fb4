/*
 * Payment status for a bank expense with localized labels; Success is labelled through the
 * resource key ending in Active.
 */
namespace Dallanix
{
    public enum BankExpenseMakePaymentStatus
    {
        [LocalizedDescription("ExpenseStatus_0B2200_None")]
        None = 0,
        [LocalizedDescription("ExpenseStatus_0B2200_Active")]
        Success = 1,
        [LocalizedDescription("ExpenseStatus_0B2200_Delete")]
        Delete = 2,
        [LocalizedDescription("ExpenseStatus_0B2200_Pending")]
        Pending = 3
    }
}
