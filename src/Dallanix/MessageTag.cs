/*
 * Lists message tags with explicit values running from 0 to 23 without gaps. Company holds 0, so
 * an unset MessageTag reads as Company.
 */
namespace Dallanix
{
	public enum MessageTag
	{
		Company = 0,
		User = 1,
		Document = 2,
        Contact = 3,
        Product = 4,
        Journal = 5,
        Maintainance = 6,
        ProductStockCard = 7,
        ProductDetail = 8,
        DocumentList = 9,
        DocumentForm = 10,
        Employee = 11,
        EmployeeDetail = 12,
        Payroll = 13,
        PayrollForm = 14,
        BankAccount = 15,
        BankStatement = 16,
        ChartOfAccount = 17,
        FixedAssetList = 18,
        FixedAssetForm = 19,
        FixedAssetMigrate = 20,
        AutoKeyProcessingStatus = 21,
        BatchDocument = 22,
        TotalFiles = 23,
    }
}
