using System;
using Xunit;

namespace PMS.Tests
{
    public class DeviceOnlineInfoTests
    {
        // The online info window shows "now + Prediction" as the end of the folder: every step
        // (download, parse, insert) still owes its bytes left at its own measured time per byte.
        [Fact]
        public void PredictionIsBytesLeftOfEachStepTimesItsMeasuredSpeed()
        {
            var oraculum = new DeviceOnlineInfo().Oraculum;
            oraculum.TotalSize = 1000;
            oraculum.SetDownloadSpeed(TimeSpan.FromSeconds(1), 100);   // 10 ms per byte
            oraculum.SetParseSpeed(TimeSpan.FromSeconds(0.5), 100);    // 5 ms per byte
            oraculum.SetInsertSpeed(TimeSpan.FromSeconds(0.5), 100);   // 5 ms per byte
            Assert.Equal(TimeSpan.FromSeconds(900 * 0.020), oraculum.Prediction);
            Assert.Equal(100, oraculum.ProcessedBytes);

            // The next file is downloaded but not yet parsed and inserted.
            oraculum.SetDownloadSpeed(TimeSpan.FromSeconds(1), 100);
            Assert.Equal(TimeSpan.FromSeconds(800 * 0.010 + 900 * 0.010), oraculum.Prediction);

            // A new folder starts from nothing.
            oraculum.TotalSize = 500;
            Assert.Equal(TimeSpan.Zero, oraculum.Prediction);
            Assert.Equal(0, oraculum.ProcessedBytes);
        }

        // The worker stops walking profiles after a download that ended with an error; a new
        // download starts without the old error.
        [Fact]
        public void AnErrorFlagLastsUntilTheNextDownload()
        {
            var info = new DeviceOnlineInfo();
            info.AddNewException(new Exception("E"), false);
            Assert.Equal("E", info.LastException.Message);
            Assert.True(info.DownloadWithErrorFtp);
            Assert.False(info.DownloadWithErrorWpd);

            info.FoldersCompleted = 8;
            Assert.True(info.DownloadWithErrorFtp);
            info.FoldersCompleted = -2;
            Assert.False(info.DownloadWithErrorFtp);
        }
    }
}
