/*
 * Batch tax filing status, awaiting or refunded, with localized labels for GetDescription.
 */
namespace Dallanix
{
    public enum BatchTaxFilingStatus
    {
        [LocalizedDescription("BatchTaxFilingStatus_0B2200_Awaiting")]
        Awaiting = 1,
        [LocalizedDescription("BatchTaxFilingStatus_0B2200_Refunded")]
        Refunded = 3
    }
}
