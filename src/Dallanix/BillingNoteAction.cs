/*
 * Billing note action with one member, ApprovedAndProcessedAction, valued 1.
 */
namespace Dallanix
{
    public enum BillingNoteAction
    {
        ApprovedAndProcessedAction = 1
    }
}
