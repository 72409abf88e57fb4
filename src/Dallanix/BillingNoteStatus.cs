/*
 * Billing note states, numbered with odd values from 1 to 11.
 */
using System;

namespace Dallanix
{
    public enum BillingNoteStatus
    {
        Awaiting = 1,
        Approved = 3,
        ApprovedAndProcessed = 5,
        Void = 7,
        Delete = 9,
        Received = 11
    }
}
