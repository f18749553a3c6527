/*
 * Returns the hex serial of a tag on the reader through a read-only property that queries the
 * hardware anew on each get. It also reports and stores scripting options for a host through
 * IObjectSafety. A read opens the port, requests a card, runs anticollision into a buffer,
 * hex-encodes the returned bytes and closes the port. Any exception yields an empty string.
 */
using System.Runtime.InteropServices;

namespace RFIDReader
{
    public class ReadRfid : IObjectSafety
    {
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 1;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 2;
        private const int supportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;

        private int enabledOptions = 0;

        [DllImport("MasterRD.dll")]
        private static extern int rf_init_com(int port, int baud);

        [DllImport("MasterRD.dll")]
        private static extern int rf_request(short icdev, byte model, ref short TagType);

        [DllImport("MasterRD.dll")]
        private static extern int rf_write(int icdev, char _Adr, char _Data);

        [DllImport("MasterRD.dll")]
        private static extern int rf_anticoll(short icdev, byte bcnt, ref byte ppsnr, ref byte pRLength);

        [DllImport("MasterRD.dll")]
        private static extern int rf_ClosePort();

        public string CardNum
        {
            get
            {
                return getCardNum();
            }
        }

        // The control is safe on every interface, so riid goes unused.
        public void GetInterfaceSafetyOptions(int riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = supportedOptions;
            pdwEnabledOptions = enabledOptions;
        }

        public void SetInterfaceSafetyOptions(int riid, int dwOptionsSetMask, int dwEnabledOptions)
        {
            // Bits inside the mask take their values from dwEnabledOptions, bits outside keep
            // their old values, and unsupported bits are dropped; for example, 0 with mask 3 and
            // value 1 gives 1.
            enabledOptions = (enabledOptions & ~dwOptionsSetMask | dwEnabledOptions & dwOptionsSetMask) & supportedOptions;
        }

        private string getCardNum()
        {
            int port = 4;
            int baud = 9600;
            int num = -1;

            byte model = 0x52;
            byte pRLength = 4;
            short cbType = 4; 
            
            byte[] bytes = new byte[200];

            try
            {
                rf_init_com(port, baud);
                rf_request(0, model, ref cbType);
                // Passing bytes[0] by ref lets the native call write into the array, and pRLength
                // goes in as 4 and sets how many bytes the loop encodes; a length above 200 throws
                // and is caught.
                rf_anticoll(0, 4, ref bytes[0], ref pRLength);  
                string str = "";

                num = 0;
                while (num < pRLength)
                {
                   str = str + bytes[num].ToString("X2");
                    num++;
                }

                rf_ClosePort();

                // Four zero bytes give "00000000", treated as no card.
                if (str=="00000000")
                {
                    throw new System.Exception();
                }
                return str;
            }
            catch (System.Exception)
            {
                // This same empty string covers a missing DLL, a bad length and the all-zero
                // serial.
                return  "";
            }

        }

    }
}
