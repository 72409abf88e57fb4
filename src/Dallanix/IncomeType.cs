/*
 * Lists income categories with odd values from 1 through 29; the digits in the NetProfit names are
 * not their values, for example NetProfit30 is 9.
 */
namespace Dallanix
{
	public enum IncomeType
	{
        Salary = 1,
        Commission = 3,
        Licensing = 5,
        Interest = 7,
        NetProfit30 = 9,
        NetProfit25 = 11,
        NetProfit20 = 13,
        NetProfitOther = 15,
        TaxExemption = 17,
        DividenFromShareOfProfit = 19,
        PortionOfNetProfit = 21,
        RecognitionOfProfit = 23,
        TaxOther = 25,
        RevenueDepartmentTax = 27,
        Others = 29,
	}
}
