/*
 * Accounting basis choice: cash basis or accrual basis.
 */
namespace Dallanix
{
    public enum BasisType
    {
        CashBasis = 1,
        AccrualBasis = 3
    }
}
