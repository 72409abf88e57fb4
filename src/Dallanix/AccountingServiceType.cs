/*
 * Accounting service provider: own, employment or an accounting firm.
 */
namespace Dallanix
{
    public enum AccountingServiceType
    {
        Own = 1,
        Employment = 3,
        AccountingFirm = 5
    }
}
