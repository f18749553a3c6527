using System;
using Xunit;

namespace RFIDReader
{
    public class ReadRfidTests
    {
        [Fact]
        public void CardNumIsTheSerialOfTheCardOnTheReader()
        {
            Environment.SetEnvironmentVariable("MASTERRD_CARD", "12AB05FF");
            Assert.Equal("12AB5FF", new ReadRfid().CardNum);
            Environment.SetEnvironmentVariable("MASTERRD_CARD", null);
            Assert.Equal("", new ReadRfid().CardNum);
        }
    }
}
