using System.Linq;
using Xunit;

namespace PMS.Tests
{
    public class FtpFilesTests
    {
        // The online loader reads each device file with the template named for it. PLA44 has the
        // files of PLA34 except inputs_outputs.dat, each with its PLA44 template; PLA404 answers in
        // the PLA44 format (the loader knows PLA44_ and PLA34_ sections only).
        [Fact]
        public void OnlineFilesMapToTheTemplatesOfTheirFormat()
        {
            var pla34 = PLA34class.FTPfiles().Select(f => f[0] + " " + f[1]).ToList();
            var pla44 = PLA44class.FTPfiles().Select(f => f[0] + " " + f[1]).ToList();

            Assert.Equal(pla34.Where(f => !f.StartsWith("inputs_outputs.dat")).Select(f => f.Replace(".PLA34_FTP", ".PLA44_FTP")), pla44);
            Assert.Equal(pla44, PLA404class.FTPfiles().Select(f => f[0] + " " + f[1]));
        }
    }
}
