/*
 * Accounting books numbered 1 to 5, each with a LocalizedDescription key, so GetDescription
 * returns the resource text for that book.
 */
namespace Dallanix
{
    public enum Book
    {
        [LocalizedDescription("Book_0B2200_Purchase")]
        Purchase = 1,
        [LocalizedDescription("Book_0B2200_Sell")]
        Sell = 2,
        [LocalizedDescription("Book_0B2200_Expense")]
        Expense = 3,
        [LocalizedDescription("Book_0B2200_Receive")]
        Receive = 4,
        [LocalizedDescription("Book_0B2200_JournalEntry")]
        JournalEntry = 5
    }
}
