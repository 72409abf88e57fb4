/*
 * Gives each chart-of-account entry a fixed number, grouped by range: 100 through 155 with no gaps
 * for general accounts, 200 for the profit-and-loss folder, 500–504 and 1001–1046 for expenses,
 * 2001–2005 for product kinds, 2100–2102 for further folders, 3001–3013 for payroll, 4012–4046 for
 * depreciation and 9001–9003 for special entries. Every value is written out, so stored numbers
 * stay tied to the same names only while no value here changes.
 */
namespace Dallanix
{
	public enum ChartOfAccountId
	{
		Cash = 100,
		AccountsReceivable = 101,
		Sales = 102,
		ServicesRevenue = 103,
		SalesTax = 104,
		UnamortizationSalesTax = 105,
		WithHeldTax = 106,
		FinishedGoods = 107,
		CostofGoodsSold = 108,
		Cheques = 109,
		ChequeReceivedInAdvance = 110,
		CurrentAccount = 111,
		SavingAccount = 112,
		CreditCardReceivable = 113,
		BankFees = 114,
		CreditCardFees = 115,
		OthersIncome = 116,
		TradePayable = 117,
		InputVat = 118,
		UndueInputVat = 119,
		WHT_PND2 = 120,
		WHT_PND3 = 121,
		WHT_PND53 = 122,
		WHT_PND54 = 123,
		CreditCardPayable = 124,
		Postdatedcheque = 125,
		CashShortCashOver = 126,
		Rounding = 127,
		ProfitAndLoss = 128,
		WHT_PND1 = 129,
		CashOnHand = 130,

		OtherPayable = 131,
		ElectricityPayable = 132,
		WaterPlumbingPayable = 133,
		TelephonePayable = 134,
		InternetPayable = 135,
		InterestPayable = 136,
		SalaryPayable = 137,
		UnpaidexpensesClaim = 138,
		SocialSecurityPayable = 139,
		EmployeeBenefitPayable = 140,
		OtherTaxPayable = 141,
		RetainedEarningsSummary = 142,
		RetainedEarningsUnappropriated = 143,
		FixedDepositAccounts = 144,
		SalesDiscount = 145,
		SalesReturn = 146,
		CashDiscountsIncome = 147,
		AppropriatedOtherReserves = 148,
		UndueReceipt = 149,
		SellingExpenses = 150,
        UnclaimedPurchaseVAT = 151,

        VATReturns = 152,
        PayableToRevenueDepartment = 153,
        CustomerDeposits = 154,
        GainLossesFromSaleOfAssets = 155,



        /// <summary>
        /// ProfitAndLossFolder (200) is a separate member from ProfitAndLoss (128), so code that
        /// tests for one does not match the other.
        /// </summary>
        ProfitAndLossFolder = 200,

		// Expenses

		PostEmploymentBenefitExpenses = 500,
		BonusExpenses = 501,
		ContributionCompensationFund = 502,
		DirectorsRemunerations = 503,
		UtilitiesExpensesOther = 504,
		/// <summary>
		/// Expense numbering jumps from 504 to 1001 here, and 1001 through 1046 then run without
		/// gaps.
		/// </summary>
		MarketingAdvertising = 1001,
		Promotions = 1002,
		Entertainment = 1003,
		TravelAccomodations = 1004,
		VehicleExpenses = 1005,
		FreightCourierLogistics = 1006,
		GoodsMaterialsPackaging = 1007,
		PurchasedForSell = 1008,
		PurchasedForServicing = 1009,
		PurchasedForSampleOrPremium = 1010,
		OfficeExpenses = 1011,
		ComputerITequipment = 1012,
		FurnitureOfficeEquipment = 1013,
		MessengerPostage = 1014,
		SoftwareApplications = 1015,
		OfficeSuppliesStationery = 1016,
		OfficeSpace = 1017,
		Telephone = 1018,
		Internet = 1019,
		ServiceContractorExpenses = 1020,
		GeneralServicesFreelance = 1021,
		AccountingServices = 1022,
		PayrollEmployeeBenefits = 1023,
		SalaryWages = 1024,
		Allowances = 1025,
		SocialSecurityFunds = 1026,
		EmployeeBenefits = 1027,
		Rent = 1028,
		DepositGuarantee = 1029,
		Insurance = 1030,
		BankCharges = 1031,
		TaxesAndLicenses = 1032,
		OtherExpenses = 1033,
		Personal = 1034,
		Commissions = 1035,
		RepairAndMaintenance = 1036,
		InterestExpenses = 1037,
		GeneralExpenses = 1038,
		OverTime = 1039,
		WaterPlumbing = 1040,
		Electricity = 1041,
		SalesmanCommission = 1042,
		FurnitureandFixture = 1043,
		Vehicle = 1044,
		ComputerSoftware = 1045,
		PurchaseFixedAssets = 1046,

		// Product
		NonStockProduct = 2001,
		SparepartProduct = 2002,
		SampleProduct = 2003,
		FreemiumProduct = 2004,
		SupplyProduct = 2005,
		/// <summary>
		/// The three folders sit at 2100–2102, between the product codes (2001–2005) and the
		/// payroll codes that start at 3001.
		/// </summary>
		SalesFolder = 2100,
		ServicesRevenueFolder = 2101,
		PurchasedFolder = 2102,
		// Payroll
		SalariesAndWages = 3001,
		CommissionsSalary = 3002,
		AdditionalAllowances = 3003,
		MedicalExpenses = 3004,
		AccommodateExpenses = 3005,
		DirectorsRemunerationsAccruedBenefits = 3006,
		CompensationAndPenalties = 3007,
		AccruedCommissions = 3008,
		AccruedBonus = 3009,
		AccruedSalariesOthers = 3010,
		TransactionBankFee = 3011,
		OtherDeduction = 3012,
		PayrollOvertime = 3013,
		/// <summary>
		/// Each depreciation value is its asset value plus 3000: ComputerITequipment 1012 gives
		/// 4012 and Vehicle 1044 gives 4044, and this holds for all six.
		/// </summary>
		DepreciationComputerITequipment = 4012,
		DepreciationFurnitureOfficeEquipment = 4013,
		DepreciationFurnitureandFixture = 4043,
		DepreciationVehicle = 4044,
		DepreciationComputerSoftware = 4045,
		DepreciationPurchaseFixedAssets = 4046,

		/// <summary>
		/// These three entries take 9001–9003, above every other range in this enum.
		/// </summary>
		PODallaNix = 9001,
        BankMigration = 9002,
        AccountSuspendedFromDallaNix = 9003,

	}
}
