using System;

namespace RFIDReader
{
    /// <summary>
    /// Does the hosting page's part: makes the control safe for scripting, then shows the card on the reader.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            ReadRfid reader = new ReadRfid();
            IObjectSafety safety = reader;
            int supported, enabled;
            safety.GetInterfaceSafetyOptions(0, out supported, out enabled);
            safety.SetInterfaceSafetyOptions(0, supported, supported);
            safety.GetInterfaceSafetyOptions(0, out supported, out enabled);
            Console.WriteLine("Safety options supported: " + supported + ", enabled: " + enabled);
            string cardNum = reader.CardNum;
            Console.WriteLine(cardNum == "" ? "No card on the reader" : cardNum);
        }
    }
}
