/*
 * Lists contact types with odd values 3 to 9; none is 0 or 1.
 */
namespace Dallanix
{
	public enum ContactTypes
	{
		Client = 3,
		Vendor = 5,
		VendorAndClient = 7,
		ExpenseVendor = 9,
	}
}
