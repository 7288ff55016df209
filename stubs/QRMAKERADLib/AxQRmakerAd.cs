// Stand-in for the QR.MAKER.Ad ActiveX barcode control's Windows Forms wrapper, written for this
// project (the vendor's control has no Linux build). AxQRmakerAd is a plain Control, not an
// AxHost: there is no COM here. It carries the members 006 BarcodeAd.cs and QRmakerAdForm.cs
// use. Refresh() encodes the input with ZXing.Net (SymbolMaker.cs) and sets MakeStatus;
// CreateQrMetaFile writes the symbol as a PNG file.
//
// Units: when CellUnit > 0 it is the output resolution in dpi and CellPitch, FontSize are dots
// at that resolution; otherwise (screen, CellUnit -1) they are screen pixels. BarHeight is in
// the same dots. QuietZone is in cells.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QRMAKERADLib;

namespace AxQRMAKERADLib
{
    public class AxQRmakerAd : Control, ISupportInitialize
    {
        // MakeStatus values besides enumMakeStatus.makeSucceeded.
        internal const short StatusNotMade = 1;     // Refresh not called yet
        internal const short StatusNotWritable = 2; // symbology or setting ZXing cannot write
        internal const short StatusRejected = 3;    // the symbology rejected the data or settings

        private object _input = string.Empty;
        private Bitmap _image;
        private short _makeStatus = StatusNotMade;

        public AxQRmakerAd()
        {
            ForeBColor = Color.Black;
            ForeWColor = Color.White;
            ModelNo = enumModelNo.model2;
            ChrDisplay = enumChrDisplay.dspDisplay;
            CellPitch = 1;
            BarHeight = 50;
            BarChrGap = 1;
            Divide1 = 1;
            Divide2 = 1;
            PDF417XYratio = 4;
        }

        // Designer state from the form's .resx; there is none to apply.
        public AxHost.State OcxState { get; set; }

        public enumOnOff AtMark { get; set; }
        public enumOnOff AutoRedraw { get; set; }
        public short BarChrGap { get; set; }
        public short BarHeight { get; set; }
        public short CellAdjust { get; set; }
        public short CellPitch { get; set; }
        public short CellUnit { get; set; }
        public enumOnOff ChkDigit { get; set; }
        public enumChrDisplay ChrDisplay { get; set; }
        public enumCodeType CodeType { get; set; }
        public enumCompositeModel CompositeModel { get; set; }
        public enumDivDraw DivDraw { get; set; }
        public short DivQZone { get; set; }
        public short Divide1 { get; set; }
        public short Divide2 { get; set; }
        public enumDmxModel DmxModel { get; set; }
        public enumOnOff Dsp2dStr { get; set; }
        public string DspPString { get; set; }
        public short DspStrSrc { get; set; }
        public short DspStrWidth { get; set; }
        public short DspWideSel { get; set; }
        public enumEccLevel EccLevel { get; set; }
        public enumOnOff EscapeStr { get; set; }
        public string FontName { get; set; }
        public short FontProperty { get; set; }
        public short FontSize { get; set; }
        public Color ForeBColor { get; set; }
        public Color ForeWColor { get; set; }
        public enumOnOff GapAdjust { get; set; }
        public enumOnOff iQRCompress { get; set; }
        public enumDmxModel iQRModel { get; set; }
        public enumMaxiCodeMode MaxiCodeMode { get; set; }
        public short MbcsID { get; set; }
        public enumOnOff Mirror { get; set; }
        public enumModelNo ModelNo { get; set; }
        public float NwRatio { get; set; }
        public enumOptCODE128 OptCODE128 { get; set; }
        public enumOptEANUPC OptEANUPC { get; set; }
        public enumOptITF OptITF { get; set; }
        public enumOptPLESSEY OptPLESSEY { get; set; }
        public enumOptSTF OptSTF { get; set; }
        public short PDF417Colum { get; set; }
        public enumPDF417Ecc PDF417Ecc { get; set; }
        public enumPDF417HWratio PDF417HWratio { get; set; }
        public enumPDF417Model PDF417Model { get; set; }
        public short PDF417Row { get; set; }
        public short PDF417XYratio { get; set; }
        public short QRversion { get; set; }
        public short QuietZone { get; set; }
        public enumRotate Rotate { get; set; }
        public short RssExpColum { get; set; }
        public short RssHeight { get; set; }
        public enumRSSModel RssModel { get; set; }
        public enumOnOff ThrowError { get; set; }

        // The input last assigned, string or bytes, is the one encoded.
        public string InputData
        {
            get { return _input as string; }
            set { _input = value ?? string.Empty; }
        }

        public byte[] InputDataA
        {
            get { return _input as byte[]; }
            set { _input = value; }
        }

        public byte[] InputDataB
        {
            get { return _input as byte[]; }
            set { _input = value; }
        }

        internal object Input
        {
            get { return _input; }
        }

        public short MakeStatus
        {
            get { return _makeStatus; }
        }

        public int ImageWidth
        {
            get { return _image == null ? 0 : _image.Width; }
        }

        public int ImageHeight
        {
            get { return _image == null ? 0 : _image.Height; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Encodes the current settings again. On failure there is no image and MakeStatus says
        // why; with ThrowError on, the failure is also thrown.
        public override void Refresh()
        {
            if (_image != null)
            {
                _image.Dispose();
                _image = null;
            }
            string error;
            _makeStatus = SymbolMaker.Make(this, out _image, out error);
            base.Refresh();
            if (_makeStatus != (short)enumMakeStatus.makeSucceeded && ThrowError == enumOnOff.ON)
            {
                throw new InvalidOperationException(error);
            }
        }

        // Writes the symbol made by the last Refresh to path as a PNG file. Returns 1 when written,
        // 0 when there is no symbol. The first and last arguments (BarcodeAd passes 0 and 3) pick
        // a metafile kind in the vendor's control and are ignored here.
        public int CreateQrMetaFile(int reserved, string path, int kind)
        {
            if (_image == null || string.IsNullOrEmpty(path))
            {
                return 0;
            }
            _image.Save(path, ImageFormat.Png);
            return 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _image != null)
            {
                _image.Dispose();
                _image = null;
            }
            base.Dispose(disposing);
        }
    }
}
