/*
 * Declares a single custom document model option with value 1.
 */
namespace Dallanix
{
	public enum CustomDocumentModel
	{
		SwitchProductItemSellToBuy = 1,
	}
}
