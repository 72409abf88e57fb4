/*
 * VAT helpers with the rate in percent: ExcludeVAT takes 107 at rate 7 to 100, GetVAT gives the 7
 * inside 107, and CalculateVAT gives 7 on a net 100.
 */
namespace Core.Extensions
{
    public static class FinancialExtensions
    {
        public static decimal ExcludeVAT(this decimal Value, decimal VatRate)
        {
            return (Value * 100) / (100 + VatRate);
        }

        public static decimal GetVAT(this decimal Value, decimal VatRate)
        {
            return ((Value * 100) / (100 + VatRate)) * (VatRate / 100);
        }

        public static decimal CalculateVAT(this decimal Value, decimal VatRate)
        {
            return (Value) * (VatRate / 100);
        }
    }
}
