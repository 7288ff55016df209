/*
 * Exposes the layout printing engine as a COM component through IDocumentInterface, forwarding
 * every call to one DocumentController created in the constructor. Methods that get a bool back
 * from the controller turn it into 0 for success and -1 for failure, and each method that checks
 * for the controller returns -1, or does nothing, when it is absent. A caller opens a layout file
 * and calls BeginPrint. It then builds frames with InitFrame, fills parts found by GetParts
 * through SetPartsData, and queues frames with AddFrame. Finally it prints or previews, then calls
 * EndPrint and Close.
 */
using System;
using System.Runtime.InteropServices;

namespace Quadetix.LayoutUtilities.Printing {

    // The declaration of the COM component interface type
    [Guid("23FDCE91-4902-47a6-A169-B4DF5F0025F3")]
    public interface IDocumentInterface {
        int Open(string filePath);
        void Close();
        void BeginPrint();
        void EndPrint();
        int DoPrint(string printerName);
        int DoPreview(string printerName);
        int InitFrame(string frameName);
        int GetParts(int frameIndex, string partsName);
        int SetPartsData(int frameIndex, int partsIndex, string setText);
        int AddFrame(int frameIndex);
        int HidePreview(string filePath);
        int PreparePrint(string filePath);
    }

    // The COM component class,
    // and its GUID and ProgID values
    [Guid("27031C2D-F455-4a62-8303-0000561FF00A"),
     ClassInterface(ClassInterfaceType.None),
     ProgId("Quadetix.LayoutUtilities.Printing.Controller")]
    public class Controller : IDocumentInterface {

        /// <summary>
        /// The one controller that holds the open layout and the working and print pages between
        /// COM calls.
        /// </summary>
        private DocumentController _controller;

        #region 初期化

        /// <summary>
        /// When renew is true, the current controller is dropped and a new one is made. When it is
        /// false, a controller is only created if none exists.
        /// </summary>
        private void CreateControllerInstance(bool renew) {

            if (renew) {
                DeleteControllerInstance();
            }
            if (_controller == null) {
                _controller = new DocumentController();
            }
        }

        private void DeleteControllerInstance() {

            if (_controller != null) {
                _controller = null;
            }
        }

        #endregion

        public Controller() {
            CreateControllerInstance(false);
        }

        public int Open(string filePath) {
            return this._controller.Open(filePath);
        }

        public void Close() {

            if (_controller != null) {
                this._controller.Close();
            }
        }

        public void BeginPrint() {

            if (_controller != null) {
                this._controller.BeginPrint();
            }
        }

        public void EndPrint() {

            if (_controller != null) {
                _controller.EndPrint();
            }
        }

        /// <summary>
        /// A true result from the controller becomes 0. A false result, or a missing controller,
        /// becomes -1. DoPreview makes the same call with isPreview set to true.
        /// </summary>
        public int DoPrint(string printerName) {

            int ret = -1;
            if (_controller != null
                && this._controller.DoPrint(printerName, false)) {
                ret = 0;
            }
            return ret;
        }

        public int DoPreview(string printerName) {

            int ret = -1;
            if (_controller != null
                && this._controller.DoPrint(printerName, true)) {
                ret = 0;
            }
            return ret;
        }

        public int InitFrame(string frameName) {

            if (_controller != null) {
                return this._controller.InitFrame(frameName);
            }
            return -1;
        }

        /// <summary>
        /// The returned index is the part's position within the working frame given by frameIndex.
        /// SetPartsData takes that index.
        /// </summary>
        public int GetParts(int frameIndex, string partsName) {

            if (_controller != null) {
                return this._controller.SearchPartsIndex(frameIndex, partsName);
            }
            return -1;
        }

        public int SetPartsData(int frameIndex, int partsIndex, string setText) {
            if (_controller != null) {
                return this._controller.SetText(frameIndex, partsIndex, setText);
            }
            return -1;
        }

        public int AddFrame(int frameIndex) {
            if (_controller != null) {
                return this._controller.AddPrintFrame(frameIndex);
            }
            return -1;
        }

        /// <summary>
        /// The controller opens, previews and closes the file within this single call, so a layout
        /// opened earlier through Open is closed afterwards.
        /// </summary>
        public int HidePreview(string filePath) {

            int ret = -1;

            if (_controller != null
                && this._controller.HidePreview(filePath)) {
                ret = 0;
            }
            return ret;
        }

        public int PreparePrint(string filePath) {

            int ret = -1;

            if (_controller != null
                && _controller.PreparePrint(filePath)) {
                ret = 0;
            }
            return ret;
        }
    }
}
