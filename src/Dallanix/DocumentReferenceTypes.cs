/*
 * Lists how a document references others, with odd values 1 to 15.
 */
namespace Dallanix
{
	public enum DocumentReferenceTypes
	{
		ImportDocument = 1,
		PartialPayments = 3,
		Batch = 5,
		Etax = 7,
		MiigratePartialPayments = 9,
		BatchPartialPayments = 11,
		DepositFirst = 13,
		DepositLast = 15,
	}
}
