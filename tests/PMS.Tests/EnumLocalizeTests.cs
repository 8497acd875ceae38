using System.Globalization;
using System.Threading;
using Xunit;

namespace PMS.Tests
{
    public class EnumLocalizeTests
    {
        // An enum member is shown by the text of key Namespace_Type_Member, or by its own name
        // when the resources have no such key.
        [Fact]
        public void EnumMemberIsShownByItsTextOrItsName()
        {
            var res = new MyResourceManager("PMS.Tests.EnumTexts", typeof(EnumLocalizeTests).Assembly);
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Assert.Equal("PLA-404", EnumLocalize.EnumDescription(TYPE_DEVICE.PLA404, res, CultureInfo.InvariantCulture));
                Assert.Equal("PLA34", EnumLocalize.EnumDescription(TYPE_DEVICE.PLA34, res, CultureInfo.InvariantCulture));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }
    }
}
