/*
 * Marks a document as first or last deposit; None is 0.
 */
namespace Dallanix
{
	public enum DepositDocumentType
	{
		None = 0,
		First = 1,
		Last = 2,
	}
}
