/*
 * Banking transaction direction: deposit or withdraw, with explicit values.
 */
namespace Dallanix
{
    public enum BankingTransactionType
    {
        Deposit = 1,
        Withdraw = 3
    }
}
