/*
 * Business categories, numbered with odd values from 1 to 39, each carrying a LocalizedDescription
 * key. GetDescription builds the attribute when asked, so the label comes from the LblETax
 * resources in whatever UI culture is current at that call.
 */
namespace Dallanix
{
    public enum BusinessCategory
    {
        [LocalizedDescription("Policy_0B2200_Retail")]
        Retail = 1,
        [LocalizedDescription("Policy_0B2200_Constuctions")]
        Constuctions = 3,
        [LocalizedDescription("Policy_0B2200_ImportExport")]
        ImportExport = 5,
        [LocalizedDescription("Policy_0B2200_ProfessionalServices")]
        ProfessionalServices = 7,
        [LocalizedDescription("Policy_0B2200_Educations")]
        Educations = 9,
        [LocalizedDescription("Policy_0B2200_ArchitectDesign")]
        ArchitectDesign = 11,
        [LocalizedDescription("Policy_0B2200_CosmeticsSupplementaryfood")]
        CosmeticsSupplementaryfood = 13,
        [LocalizedDescription("Policy_0B2200_Restaurants")]
        Restaurants = 15,
        [LocalizedDescription("Policy_0B2200_ApartmentHotelHostelSpa")]
        ApartmentHotelHostelSpa = 17,
        [LocalizedDescription("Policy_0B2200_Logistics")]
        Logistics = 19,
        [LocalizedDescription("Policy_0B2200_Travel")]
        Travel = 21,
        [LocalizedDescription("Policy_0B2200_Jewelry")]
        Jewelry = 23,
        [LocalizedDescription("Policy_0B2200_Manufacturing")]
        Manufacturing = 25,
        [LocalizedDescription("Policy_0B2200_MediaPrinting")]
        MediaPrinting = 27,
        [LocalizedDescription("Policy_0B2200_ClothingFashion")]
        ClothingFashion = 29,
        [LocalizedDescription("Policy_0B2200_Other")]
        Other = 31,
        [LocalizedDescription("Policy_0B2200_DorpShioongOnline")]
        DorpShioongOnline = 33,
        [LocalizedDescription("Policy_0B2200_Wholesale")]
        Wholesale = 35,
        [LocalizedDescription("Policy_0B2200_ProductWithInstallation")]
        ProductWithInstallation = 37,
        /// <summary>
        /// GeneralService holds the highest value, 39; a member added after it without an explicit
        /// value would get 40, breaking the odd-number pattern.
        /// </summary>
        [LocalizedDescription("Policy_0B2200_GeneralService")]
        GeneralService = 39
    }
}
