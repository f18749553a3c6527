using System;

namespace RFIDReader
{
    /// <summary>
    /// Does the hosting page's part: creates the control and shows the card on the reader.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            string cardNum = new ReadRfid().CardNum;
            Console.WriteLine(cardNum == "" ? "No card on the reader" : cardNum);
        }
    }
}
