/*
 * Accounting options whose localized labels GetDescription reads from LblETax resource keys.
 */
namespace Dallanix
{
    public enum AccountingType
    {
        [LocalizedDescription("Accounting_0B2200_Yourself")]
        Yourself = 1,
        [LocalizedDescription("Accounting_0B2200_EmploybyDallanix")]
        Hire = 3
    }
}
