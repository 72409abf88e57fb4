/*
 * The five chart-of-account categories, numbered 1 to 5 in the order assets, liabilities, equity,
 * revenue and expenses, each with a localized label for GetDescription.
 */
namespace Dallanix
{
    public enum ChartOfAccountCategory
    {
        [LocalizedDescription("ChartAccountCategory_0B2200_Assets")]
        Assets = 1,
        [LocalizedDescription("ChartAccountCategory_0B2200_Liabilities")]
        Liabilities = 2,
        [LocalizedDescription("ChartAccountCategory_0B2200_Equity")]
        Equity = 3,
        [LocalizedDescription("ChartAccountCategory_0B2200_Revenue")]
        Revenue = 4,
        [LocalizedDescription("ChartAccountCategory_0B2200_Expenses")]
        Expenses = 5
    }
}
