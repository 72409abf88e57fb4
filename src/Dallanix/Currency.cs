/*
 * Lists currencies by three-letter code with fixed odd values that leave gaps, for example from
 * AUD at 15 to BDT at 33.
 */
namespace Dallanix
{
	public enum Currency
	{
		USD = 1,
		GBP = 3,
		EUR = 5,
		JPY = 7,
		HKD = 9,
		CNY = 11,
		THB = 13,
		AUD = 15,
		BDT = 33,
		BHD = 35,
		BND = 37,
		KHR = 39,
		CAD = 41,
		DKK = 43,
		INR = 45,
		IDR = 47,
		KRW = 53,
		LAK = 55,
		MOP = 57,
		MYR = 59,
		MMK = 61,
		NZD = 65,
		PHP = 73,
		SGD = 83,
		CHF = 87,
		TWD = 89,
		AED = 91,
		VND = 93,
	}
}
