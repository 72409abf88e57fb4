/*
 * Cash invoice states, numbered with odd values from 1 to 9.
 */
using System;

namespace Dallanix
{
    public enum CashInvoiceStatus
    {
        Awaiting = 1,
        InvoiceDelivered = 3,
        Paid = 5,
        Void = 7,
        InvoiceReceived = 9
    }
}
