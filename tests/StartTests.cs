/*
 * Checks the exit codes for a missing job name, an unknown job and a known job without App_Data;
 * 254 and 255 are -2 and -1 as an unsigned byte.
 */
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void NoJobOrUnknownJobExitsMinus2AndJobWithoutAppDataExitsMinus1()
        {
            using (var b = new Batch(withAppData: false))
            {
                Assert.Equal(254, b.Run());
                Assert.Equal(254, b.Run("不明なジョブ"));
                Assert.Equal(255, b.Run("特定健診", "-f", "a.csv"));
            }
        }
    }
}
