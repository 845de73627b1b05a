/*
 * Checks the two text decoders: TransWarns splits NUL-separated UTF-8 strings up to a count, and
 * TransLog takes text up to the first NUL; both trim whitespace.
 */
using System.Text;
using PellaRo;
using Xunit;

// The tests share one simulated controller: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYTARIX.Tests
{
    public class TransTests
    {
        [Fact]
        public void TransWarnsReadsNumStringsTrimmedAndDecoded()
        {
            var buff = Encoding.UTF8.GetBytes(" axis 2: 软限位 \0axis 3\0axis 4\0");

            // A count of 2 returns the first two strings; a count of 9 stops after the three
            // present and adds no empty string for the final NUL.
            Assert.Equal(new[] { "axis 2: 软限位", "axis 3" }, ProCon.TransWarns(2, buff));
            Assert.Equal(new[] { "axis 2: 软限位", "axis 3", "axis 4" }, ProCon.TransWarns(9, buff));
        }

        [Fact]
        public void TransLogEndsAtFirstNulAndTrims()
        {
            Assert.Equal("axis 1 power on", ProCon.TransLog(Encoding.UTF8.GetBytes(" axis 1 power on\n\0axis 9\0")));
            // A leading NUL and a null buffer both give an empty string.
            Assert.Equal("", ProCon.TransLog(new byte[] { 0, 65, 0 }));
            Assert.Equal("", ProCon.TransLog(null));
        }
    }
}
