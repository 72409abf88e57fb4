/*
 * MovingAverage is 5 here but 3 in InventoryCostType; convert by name.
 */
namespace Dallanix
{
	public enum InventoryMethod
	{
		WeightedAverage = 3,
		MovingAverage = 5,
	}
}
