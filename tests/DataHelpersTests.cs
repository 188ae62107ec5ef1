/*
 * Checks that DataHelpers.ValidateChecksum refuses five all-zero digit strings.
 */
using DataUtilities;
using Xunit;

namespace Program.Tests
{
    public class DataHelpersTests
    {
        [Fact]
        public void ValidateChecksumRefusesWhatItsRulesRefuse()
        {
            Assert.False(DataHelpers.ValidateChecksum("00000000000000"));
            Assert.False(DataHelpers.ValidateChecksum("0000000000000000"));
            // These three are fifteen characters long, each with a single 1 at a different
            // position.
            Assert.False(DataHelpers.ValidateChecksum("000010000000000"));
            Assert.False(DataHelpers.ValidateChecksum("000000000100000"));
            Assert.False(DataHelpers.ValidateChecksum("000000000000001"));
        }
    }
}
