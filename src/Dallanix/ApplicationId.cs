/*
 * Application identifiers numbered consecutively from 1 to 5.
 */
using System;

namespace Dallanix
{
    public enum ApplicationId
    {
        DallaNix = 1,
        Payroll = 2,
        AutoKey = 3,
        MyCompany = 4,
        Connect = 5
    }
}
