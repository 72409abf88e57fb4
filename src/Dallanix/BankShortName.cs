/*
 * Short bank codes with the same integer values as the matching BankCode members.
 */
namespace Dallanix
{
    public enum BankShortName
    {
        BBL = 2,
        OBNEVIO = 4,
        KTB = 6,
        TMB = 11,
        SCB = 14,
        SCBT = 20,
        CIMB = 22,
        UOB = 24,
        BAY = 25,
        GSB = 30,
        TBANK = 65,
        LHBANK = 73,
        KNK = 73,
        CITI = 17,
        TISCO = 67
    }
}
