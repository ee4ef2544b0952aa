/*
 * Checks that text with accented and Chinese characters survives gzip compression and
 * decompression unchanged.
 */
using Xunit;

namespace BRASABEX.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void GZipTextRoundTripsThroughBase64()
        {
            // Non-ASCII characters make sure multi-byte text comes back intact.
            string packed = Utilities.CompressGZip("héllo, 世界");
            Assert.Equal("héllo, 世界", Utilities.ZipUnCompressStringToString(packed));
        }
    }
}
