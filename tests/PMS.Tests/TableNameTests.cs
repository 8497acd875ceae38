using Xunit;

namespace PMS.Tests
{
    public class TableNameTests
    {
        // Table names are the device type, suffixes and the guid; PLA404 tables are stored as
        // PLA04 so that the names fit Firebird's 31 characters.
        [Fact]
        public void Pla404TableNamesAreShortened()
        {
            Assert.Equal("PLA04_F_0123456789ABCDEFGHIJ", "PLA404_F_0123456789ABCDEFGHIJ".ShortenTableName());
            Assert.Equal("G_PLA04_0_0123456789ABCDEFGHIJ", "G_PLA404_0_0123456789ABCDEFGHIJ".ShortenTableName());
            Assert.Equal("PLA44_F_0123456789ABCDEFGHIJ", "PLA44_F_0123456789ABCDEFGHIJ".ShortenTableName());
        }
    }
}
