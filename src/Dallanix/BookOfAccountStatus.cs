/*
 * Book-of-account states; only Approved and Void carry localized labels, so GetDescription returns
 * null for the rest.
 */
using System;

namespace Dallanix
{
    public enum BookOfAccountStatus
    {
        ResetVoid = -9,
        ResetApproved = -5,
        ResetAwaiting = -1,
        Delete = 0,
        Awaiting = 1,
        [LocalizedDescription("Status_0B2200_Approved")]
        Approved = 5,
        [LocalizedDescription("Status_0B2200_Void")]
        Void = 9
    }
}
