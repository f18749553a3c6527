/*
 * Checks that ReadRfid reports the card serial taken from the MASTERRD_CARD environment variable,
 * and that its safety options start as 3 supported and 0 enabled, then follow what the host sets.
 */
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
            Assert.Equal("12AB05FF", new ReadRfid().CardNum);
            // Setting null removes the variable, so the next reader sees no card and returns an
            // empty string.
            Environment.SetEnvironmentVariable("MASTERRD_CARD", null);
            Assert.Equal("", new ReadRfid().CardNum);
        }

        [Fact]
        public void SafetyOptionsAreEnabledAsTheHostSetsThem()
        {
            IObjectSafety safety = new ReadRfid();
            int supported, enabled;
            safety.GetInterfaceSafetyOptions(0, out supported, out enabled);
            Assert.Equal(3, supported);
            Assert.Equal(0, enabled);
            safety.SetInterfaceSafetyOptions(0, 1, 1);
            safety.GetInterfaceSafetyOptions(0, out supported, out enabled);
            Assert.Equal(1, enabled);
            // -1 has every bit set, yet enabled reads back 3, so only supported bits are kept.
            safety.SetInterfaceSafetyOptions(0, -1, -1);
            safety.GetInterfaceSafetyOptions(0, out supported, out enabled);
            Assert.Equal(3, enabled);
        }
    }
}
