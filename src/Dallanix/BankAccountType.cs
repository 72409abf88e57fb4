/*
 * Bank account kinds: saving, current, credit card and deposit.
 */
namespace Dallanix
{
    public enum BankAccountType
    {
        SavingAccount = 1,
        CurrentAccount = 3,
        CreditCardAccount = 5,
        DepositAccount = 7
    }
}
