/*
 * Declares five permission enumerations. ModulePermission is backed by long and gives each
 * permission one bit, while the other four are int enums holding ordinals or zero. Names repeat
 * across the sets with different numbers, so mapping between sets has to go by name: ViewPayroll
 * is 73 in ModulePermissionAdvance and 2 in ModulePermissionPayroll.
 */
namespace Dallanix
{
	/// <summary>
	/// Values from 1 through 274877906944 are the powers of two 2^0 to 2^38, so permissions combine
	/// with bitwise OR and are tested with AND; ViewUser at 2^31 is beyond the int range, which is
	/// why the backing type is long.
	/// </summary>
	public enum ModulePermission : long
	{
		// Purchase Order
		ViewPurchaseOrder = 1L,
		CreatePurchaseOrder = 2L,
		UpdatePurchaseOrder = 4L,
		DeletePurchaseOrder = 8L,
		// Quotation
		ViewQuotation = 16L,
		CreateQuotation = 32L,
		UpdateQuotation = 64L,
		DeleteQuotation = 128L,
		// BillingNote
		ViewBillingNote = 256L,
		CreateBillingNote = 512L,
		UpdateBillingNote = 1024L,
		DeleteBillingNote = 2048L,
		// Invoice
		ViewInvoice = 4096L,
		CreateInvoice = 8192L,
		UpdateInvoice = 16384L,
		DeleteInvoice = 32768L,

		/// <summary>
		/// ViewReceipt has ViewInvoice's value 4096, so the two compare equal and a mask granting
		/// one grants the other.
		/// </summary>
		ViewReceipt = 4096,
		// Expense
		ViewExpense = 65536L,
		CreateExpense = 131072L,
		UpdateExpense = 262144L,
		DeleteExpense = 524288L,
		// WithHoldingTax
		ViewWithholdingTax = 1048576L,
		CreateWithholdingTax = 2097152L,
		UpdateWithholdingTax = 4194304L,
		DeleteWithholdingTax = 8388608L,
		// Inventory
		ViewInventory = 16777216L,
		CreateInventory = 33554432L,
		UpdateInventory = 67108864L,
		DeleteInventory = 134217728L,

		// View Only
		ViewReport = 268435456L,
		ViewCompanyInfo = 536870912L,
		ViewDashBoard = 1073741824L,

		// Bookkeeper
		ViewUser = 2147483648L,
		CreateUser = 4294967296L,
		UpdateUser = 8589934592L,
		DeleteUser = 17179869184L,
		ViewPurchase = 34359738368L,
		CreatePurchase = 68719476736L,
		UpdatePurchase = 137438953472L,
		DeletePurchase = 274877906944L,

		// Banking
		ViewBanking = 2147483648L,
		/// <summary>
		/// ViewBanking reuses ViewUser's bit 2^31 and Finance reuses UpdateUser's 2^33, so a mask
		/// holding either right of a pair holds both.
		/// </summary>
		Finance = 8589934592L,

		/// <summary>
		/// Both share CreateUser's bit 2^32, so these two bank account rights always come together.
		/// </summary>
		ReconcileBankAccount = 4294967296L,
		CreateUpdateBankAccount = 4294967296L,

		/// <summary>
		/// Receipt rights reuse the invoice bits 8192, 16384 and 32768.
		/// </summary>
		CreateReceipt = 8192L,
		UpdateReceipt = 16384L,
		DeleteReceipt = 32768L,

		/// <summary>
		/// These reuse 8192 and 16384 too, so a mask with CreateInvoice's 8192 also passes checks
		/// for CreateReceipt, ViewCreditNote and CreateDebitNote.
		/// </summary>
		ViewCreditNote = 8192L,
		CreateCreditNote = 16384L,

		/// <summary>
		/// The debit-note pair runs the other way: create is 8192 and view is 16384.
		/// </summary>
		CreateDebitNote = 8192L,
		ViewDebitNote = 16384L,

	}


	/// <summary>
	/// All three members are 0, equal to each other and to an unset value.
	/// </summary>
	public enum ModulePermissionConnect
	{

		ViewConnectOpenAPI = 0,
		ViewConnectLazada = 0,
		ViewConnectKCash = 0,
	}

	/// <summary>
	/// Values are consecutive ordinals from 0 to 88, not bits: OR of 1 and 2 gives 3, which is
	/// UpdatePurchaseOrder.
	/// </summary>
	public enum ModulePermissionAdvance
	{
		ViewPurchaseOrder = 0,
		ViewSelfPurchaseOrder = 1,
		CreatePurchaseOrder = 2,
		UpdatePurchaseOrder = 3,
		DeletePurchaseOrder = 4,

		ViewQuotation = 5,
		ViewSelfQuotation = 6,
		CreateQuotation = 7,
		UpdateQuotation = 8,
		DeleteQuotation = 9,

		ViewBillingNote = 10,
		ViewSelfBillingNote = 11,
		CreateBillingNote = 12,
		UpdateBillingNote = 13,
		DeleteBillingNote = 14,

		ViewInvoice = 15,
		ViewSelfInvoice = 16,
		CreateInvoice = 17,
		UpdateInvoice = 18,
		DeleteInvoice = 19,

		ViewExpense = 20,
		ViewSelfExpense = 21,
		CreateExpense = 22,
		UpdateExpense = 23,
		DeleteExpense = 24,

		ViewWithholdingTax = 25,
		ViewSelfWithholdingTax = 26,
		CreateWithholdingTax = 27,
		UpdateWithholdingTax = 28,
		DeleteWithholdingTax = 29,

		ViewInventory = 30,
		CreateInventory = 31,
		UpdateInventory = 32,
		DeleteInventory = 33,

		ViewContact = 34,
		CreateContact = 35,
		UpdateContact = 36,
		DeleteContact = 37,

		ViewCreditDebitNote = 38,
		ViewSelfCreditDebitNote = 39,
		CreateCreditDebitNote = 40,
		UpdateCreditDebitNote = 41,
		DeleteCreditDebitNote = 42,

		ViewPurchase = 43,
		ViewSelfPurchase = 44,
		CreatePurchase = 45,
		UpdatePurchase = 46,
		DeletePurchase = 47,

		ViewReport = 48,

		ViewCompanySetting = 49,
		ViewDocumentSetting = 50,
		ViewAccountingSetting = 51,

		ViewUser = 52,
		CreateUser = 53,
		UpdateUser = 54,
		DeleteUser = 55,

		ViewDashBoard = 56,

		ViewBanking = 57,
		ReconcileBankAccount = 58,
		CreateUpdateBankAccount = 59,

		// Accounting
		ViewGeneralLedger = 60,
		ViewVoucher = 61,
		CreateVoucher = 62,
		UpdateVoucher = 63,
		DeleteVoucher = 64,
		VoidVoucher = 65,

		ViewGeneralLedgerReport = 66,

		ViewChartOfAccount = 67,
		CreateChartOfAccount = 68,
		UpdateChartOfAccount = 69,
		DeleteChartOfAccount = 70,

		ViewPayrollSetting = 71,
		CreatePayrollSetting = 72,

		ViewPayroll = 73,
		CreatePayroll = 74,
		UpdatePayroll = 75,
		DeletePayroll = 76,

		AccessKConnect = 77,

		ViewPayrollKConnect = 78,
		CreatePayrollKConnect = 79,
		UpdatePayrollKConnect = 80,
		DeletePayrollKConnect = 81,

		ReadOnly = 82,

		AccessAbbreviatedTaxInvoice = 83,

		ViewFixedAsset = 84,
		CreateFixedAsset = 85,
		UpdateFixedAsset = 86,
		DeleteFixedAsset = 87,

		CreateDeposit = 88,
	}

	/// <summary>
	/// Values are consecutive ordinals from 0 through 6.
	/// </summary>
	public enum ModulePermissionAutoKey
	{
		ReadOnlyAutoKey = 0,
		UploadFileAutoKey = 1,
		ViewAutoKey = 2,
		ViewSelfAutoKey = 3,
		CreateExpenseAutoKey = 4,
		ViewHistoryAutoKey = 5,
		ViewSelfHistoryAutoKey = 6,
	}

	/// <summary>
	/// ViewPayrollSetting through DeletePayrollKConnect are the ModulePermissionAdvance values
	/// 71–81 minus 71; entries 11–13 have no counterpart there.
	/// </summary>
	public enum ModulePermissionPayroll
	{
		ViewPayrollSetting = 0,
		CreatePayrollSetting = 1,

		ViewPayroll = 2,
		CreatePayroll = 3,
		UpdatePayroll = 4,
		DeletePayroll = 5,

		AccessKConnect = 6,

		ViewPayrollKConnect = 7,
		CreatePayrollKConnect = 8,
		UpdatePayrollKConnect = 9,
		DeletePayrollKConnect = 10,

		ViewPayrollReport = 11,

		ViewPayrollDashBoard = 12,

		ReadOnlyPayroll = 13
	}
}
