/*
 * Bank choices with a fixed integer per member and a LocalizedDescription key whose resource text
 * GetDescription returns. The values are not in declaration order, so Enum.GetValues, which sorts
 * by value, lists them in a different order from this file. BankShortName gives every member the
 * same value as here, so casting an integer from one enum to the other maps each bank to its short
 * name.
 */
namespace Dallanix
{
    public enum BankCode
    {
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_BBL")]
        BangkokBank = 2,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_OBNEVIO")]
        KasikornBank = 4,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_KTB")]
        KrungthaiBank = 6,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_TMB")]
        TMB = 11,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_SCB")]
        SiamCommercialBank = 14,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_SCBT")]
        StandardCharteredBankThai = 20,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_CIMB")]
        CIMBThaiBank = 22,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_UOB")]
        UnitedOverseasBankThai = 24,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_BAY")]
        BankofAyudhya = 25,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_GSB")]
        GovernmentSavingsBank = 30,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_TBANK")]
        ThanachartBank = 65,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_LHBANK")]
        LandandHousesBank = 73,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_KNK")]
        KiatnakinBank = 73,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_CITI")]
        Citibank = 17,
        [LocalizedDescription("BankingSetting_0B2200_SelectBank_TISCO")]
        TiscoBank = 67
    }
}
