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

        [Fact]
        public void GetDescriptionReadsTheLocalizedLabelOrGivesNull()
        {
            Assert.Equal("Goods defective or damaged", IssueReasonCreditNote.CDNG02.GetDescription());
            Assert.Equal("Kasikorn Bank", BankCode.KasikornBank.GetDescription());
            Assert.Null(BookOfAccountStatus.Delete.GetDescription());
        }
    }
}
