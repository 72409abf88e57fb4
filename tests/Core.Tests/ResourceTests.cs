/*
 * Checks that the generated resource classes read their embedded strings, that lookups for a
 * culture fall back to its neutral parent, and that enum labels are read from the localized
 * resources.
 */
using Core.Extensions;
using Core.Resources;
using Dallanix;
using Xunit;

namespace Core.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void DesignerClassesReadTheirEmbeddedStrings()
        {
            Assert.Equal("Apr", LblCommon.April);
            Assert.Equal("The password is wrong.", LblCommonValidation.WrongPassword);
        }

        [Theory]
        [InlineData(CultureType.EN)]
        [InlineData(CultureType.TH)]
        public void TranslateResourceAndGetKeyReadTheCultureOrItsNeutralParent(CultureType culture)
        {
            Assert.Equal("Apr", LblCommon.ResourceManager.TranslateResource("April", culture));
            // GetKey works in reverse: it finds the key whose value is the given text, so the
            // value April is held by the key AprilFull.
            Assert.Equal("AprilFull", LblCommon.ResourceManager.GetKey("April", culture));
            // It gives null when no entry holds the value.
            Assert.Null(LblCommon.ResourceManager.GetKey("No entry holds this", culture));
        }

        [Fact]
        public void GetDescriptionReadsTheLocalizedLabelOrGivesNull()
        {
            Assert.Equal("Goods defective or damaged", IssueReasonCreditNote.CDNG02.GetDescription());
            Assert.Equal("Kasikorn Bank", BankCode.KasikornBank.GetDescription());
            // This member gives null instead of a label.
            Assert.Null(BookOfAccountStatus.Delete.GetDescription());
        }
    }
}
