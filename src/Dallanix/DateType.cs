/*
 * Lists date kinds 1 to 7; DateTypes repeats these names and values.
 */
namespace Dallanix
{
	public enum DateType
	{
		PublishDate = 1,
		PaymentDate = 3,
		ExpenseDate = 5,
		TransitionDate = 7,
	}
}
