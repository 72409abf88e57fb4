/*
 * Kinds of business, selling products, services, both or custom, each with a LocalizedDescription
 * key read by GetDescription.
 */
namespace Dallanix
{
    public enum BusinessType
    {
        [LocalizedDescription("Company_BusinessEnum_SellingProducts")]
        SellingProducts = 1,
        [LocalizedDescription("Company_BusinessEnum_SellingServices")]
        SellingServices = 3,
        [LocalizedDescription("Company_BusinessEnum_SellingBoth")]
        SellingBoth = 5,
        [LocalizedDescription("Company_BusinessEnum_Custom")]
        Custom = 7
    }
}
