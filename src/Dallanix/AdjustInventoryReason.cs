/*
 * Reasons for an inventory adjustment. Each carries a LocalizedDescription key, so
 * EnumExtensions.GetDescription returns its text from the LblETax resources in the current UI
 * culture. Default is 0, which is also the value of an unset field of this type, so such a field
 * reads as Default until a reason is set.
 */
namespace Dallanix
{
    public enum AdjustInventoryReason
    {
        [LocalizedDescription("AdjustInventoryReason_0B2200_Default")]
        Default = 0,
        [LocalizedDescription("AdjustInventoryReason_0B2200_DisastersFire")]
        DisastersFire = 1,
        [LocalizedDescription("AdjustInventoryReason_0B2200_StolenGoods")]
        StolenGoods = 3,
        [LocalizedDescription("AdjustInventoryReason_0B2200_StockWrittenOff")]
        StockWrittenOff = 5,
        [LocalizedDescription("AdjustInventoryReason_0B2200_StockTakingResults")]
        StockTakingResults = 7,
        [LocalizedDescription("AdjustInventoryReason_0B2200_ReturnedStock")]
        ReturnedStock = 9,
        [LocalizedDescription("AdjustInventoryReason_0B2200_DamagedGoods")]
        DamagedGoods = 11,
        [LocalizedDescription("AdjustInventoryReason_0B2200_RawMaterialUsed")]
        RawMaterialUsed = 13,
        [LocalizedDescription("AdjustInventoryReason_0B2200_FinishedGoodsTransfer")]
        FinishedGoodsTransfer = 15,
        [LocalizedDescription("AdjustInventoryReason_0B2200_Other")]
        Other = 17
    }
}
