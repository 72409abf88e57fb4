/*
 * Repeats DateType's names and values, so casting between them by number keeps meaning.
 */
namespace Dallanix
{
	public enum DateTypes
	{
		PublishDate = 1,
		PaymentDate = 3,
		ExpenseDate = 5,
		TransitionDate = 7,
	}
}
