/*
 * Lists cost methods; WeightedAverage is 4 here but 3 in InventoryMethod.
 */
namespace Dallanix
{
	public enum InventoryCostType
	{
		Fifo = 1,
		MovingAverage = 3,
		WeightedAverage = 4,
	}
}
