/*
 * COM-identified print engine contract: open a path, set text on named parts in indexed frames,
 * add frames, and print to an address over a given connection type.
 */
using System.Runtime.InteropServices;

namespace com.quadetix.sdk.poslayout
{
    [Guid("23727F45-765A-40A3-A6B8-C7F6F1470F24")]
    public interface IPrintEngine
    {
        int Open(string pathName);
        void Close();

        void BeginPrint();

        void EndPrint();

        int InitFrame(string frameName);

        int SetPartsData(int frameIndex, string partsName, string setText);

        int AddFrame(int frameIndex);

        int DoPrint(int connectType, string addr, string charset,
                     bool isReverse);

        /// <summary>
        /// Same as the overload above, plus a flag for an alternative font.
        /// </summary>
        int DoPrint(int connectType, string addr, string charset,
            bool isReverse, bool isAlternativeFont);
    }
}
