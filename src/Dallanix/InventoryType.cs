namespace Dallanix
{
	/// <summary>
	/// Movement types use odd values from 3 to 39. Adjust movements are kept separate from Initial
	/// and stock-in.
	/// </summary>
	public enum InventoryType
	{
		Initial = 3,
		BroughtForward = 5,
		In = 7,
		TransferIn = 11,
		Out = 17,
		TransferOut = 21,
		CreditNote = 25,
		DebitNote = 27,
		InternalUse = 29,
		Hold = 31,
		AdjustIn = 35, // รับเข้า Adjust Inventory (ไม่ใช่ทั้ง Initial และ StockIn)
		AdjustOut = 39, // เบิกออก Adjust Inventory (ไม่ใช่ทั้ง Initial และ StockIn)
	}
}
