/*
 * Lists inventory report kinds: remaining stock at 1, movement at 3.
 */
namespace Dallanix
{
	public enum InventoryReportTypes
	{
		RemainingStock = 1,
		Movement = 3,
	}
}
