/*
 * Supplies a fixed list of integer codes paired with connection-type names, filled once in the
 * constructor.
 */
using System.Collections.Generic;

namespace ReceiptPrint
{
    public class ConnectTypeList : List<KeyValuePair<int, string>>
    {
        public ConnectTypeList()
        {
            this.Add(new KeyValuePair<int,string>(0, "WiFi"));
            this.Add(new KeyValuePair<int,string>(3, "USB"));
            this.Add(new KeyValuePair<int,string>(4, "COM"));
            this.Add(new KeyValuePair<int,string>(5, "LPT"));
            // Added last, so the list order is not sorted by code.
            this.Add(new KeyValuePair<int,string>(1, "Bluetooth"));
        }
    }

}
