namespace Dallanix
{
	/// <summary>
	/// Default is 0 and None is 1, so None is not the default value.
	/// </summary>
	public enum PartialPaymentMethod {
		Default = 0, // default
		None = 1,
		Quantity = 3,
		Price = 5,
		Percentage = 7,
		RECPartial = 11, // app ใช้ใน method เปลี่ยนจาก invoice เป็น receipt ให้สัมพันกันกับ source ใน invoice

	}
}
