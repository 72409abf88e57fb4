/*
 * Lists collection identifiers with explicit values from 0 through 25 and no gaps.
 * ProductItemCollection holds 0, so an unset MongoDBCollection field reads as that member.
 */
namespace Dallanix
{
	public enum MongoDBCollection
	{
		ProductItemCollection = 0,
		ProductCollection = 1,
		DocumentCollection = 2,
		TaxDocumentCollection = 3,
		InformalDocumentCollection = 4,
		ExpenseItemCollection = 5,
		StatementCollection = 6,
		UserLog = 7,
		CompanyRdCollection = 8,
		BookOfAccount = 9,
		SettingsCollection = 10,
		ReferrerCollection = 11,
		IndexQueueCollection = 12,
		JobQueueCompanyCollection = 13,
		CampaignReferrerCollection = 14,
		StatisticCollection = 15,
		GmailAPICollection = 16,
		CompanyLog = 17,
		BusinessCategoryCollection = 18,
		ProvinceCollection=19,
        AmphurCollection=20,
        DistrictCollection=21,
        CouponRedemptionCollection=22,
        ProductInventoryCollection=23,
		PayrollQueueCollection = 24,
        UserSettingsCollection=25,
    }
}
