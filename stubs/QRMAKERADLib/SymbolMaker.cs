// Stand-in for the QR.MAKER.Ad ActiveX barcode control's drawing engine, written for this project
// (the vendor's control has no Linux build). It encodes an AxQRmakerAd's input with ZXing.Net
// into a bit matrix and draws that matrix into a System.Drawing.Bitmap: CellPitch pixels per
// cell, QuietZone cells of margin, BarHeight for 1-D bars, and the text below 1-D bars when
// ChrDisplay asks for it. A symbology or setting ZXing cannot write, or input the symbology
// rejects, makes no image and a failed status.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using QRMAKERADLib;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix.Encoder;
using ZXing.PDF417.Internal;
using ZXing.QrCode.Internal;

namespace AxQRMAKERADLib
{
    internal static class SymbolMaker
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        // DataMatrix sizes by version: square (24) and rectangular (6), width x height.
        private static readonly int[] SquareSizes =
        {
            10, 12, 14, 16, 18, 20, 22, 24, 26, 32, 36, 40, 44, 48, 52, 64, 72, 80, 88, 96, 104, 120, 132, 144
        };
        private static readonly int[,] RectangleSizes = { { 18, 8 }, { 32, 8 }, { 26, 12 }, { 36, 12 }, { 36, 16 }, { 48, 16 } };

        public static short Make(AxQRmakerAd ad, out Bitmap image, out string error)
        {
            image = null;
            error = null;
            var hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.MARGIN] = 0;

            string data = ad.Input as string;
            byte[] bytes = ad.Input as byte[];
            if (bytes != null)
            {
                // Bytes go through ISO-8859-1, which maps each byte to one character and back.
                data = Latin1.GetString(bytes);
                hints[EncodeHintType.CHARACTER_SET] = "ISO-8859-1";
            }
            else if (data != null && !IsAscii(data))
            {
                hints[EncodeHintType.CHARACTER_SET] = CharacterSet(ad.MbcsID);
            }
            if (string.IsNullOrEmpty(data))
            {
                // No data makes no symbol but is no failure: there is nothing to draw. 005's
                // PrintManager.AccessBarcodeAd probes the control with such an empty barcode.
                return (short)enumMakeStatus.makeSucceeded;
            }

            BarcodeFormat format;
            bool oneD;
            error = Choose(ad, hints, out format, out oneD);
            if (error != null)
            {
                return AxQRmakerAd.StatusNotWritable;
            }

            BitMatrix matrix;
            try
            {
                matrix = new MultiFormatWriter().encode(data, format, 0, 0, hints);
            }
            catch (Exception ex)
            {
                error = format + " rejected the input: " + ex.Message;
                return AxQRmakerAd.StatusRejected;
            }

            image = oneD ? DrawLinear(ad, matrix, data) : DrawMatrix(ad, matrix, format == BarcodeFormat.PDF_417);
            if (ad.Mirror == enumOnOff.ON)
            {
                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            return (short)enumMakeStatus.makeSucceeded;
        }

        // Picks the ZXing format and hints for the code type; returns a message when ZXing cannot
        // write it.
        private static string Choose(AxQRmakerAd ad, IDictionary<EncodeHintType, object> hints, out BarcodeFormat format, out bool oneD)
        {
            format = BarcodeFormat.QR_CODE;
            oneD = true;
            if (ad.Divide2 > 1)
            {
                return "Divided symbols are not supported.";
            }
            switch (ad.CodeType)
            {
                case enumCodeType.codeQR:
                    oneD = false;
                    if (ad.ModelNo == enumModelNo.micro)
                    {
                        hints[EncodeHintType.GS1_FORMAT] = true;
                    }
                    else if (ad.ModelNo != enumModelNo.model2)
                    {
                        return "QR model " + ad.ModelNo + " is not supported.";
                    }
                    switch (ad.EccLevel)
                    {
                        case enumEccLevel.eccLevelL: hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.L; break;
                        case enumEccLevel.eccLevelM: hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.M; break;
                        case enumEccLevel.eccLevelQ: hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.Q; break;
                        case enumEccLevel.eccLevelH: hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.H; break;
                        default: return "QR ECC level " + (int)ad.EccLevel + " is not supported.";
                    }
                    if (ad.QRversion > 0)
                    {
                        hints[EncodeHintType.QR_VERSION] = (int)ad.QRversion;
                    }
                    return null;
                case enumCodeType.CodeTypePDF417:
                    format = BarcodeFormat.PDF_417;
                    oneD = false;
                    if (ad.PDF417Model == enumPDF417Model.enumPDF417ModeTruncated)
                    {
                        hints[EncodeHintType.PDF417_COMPACT] = true;
                    }
                    else if (ad.PDF417Model != enumPDF417Model.pdf417Std)
                    {
                        return "PDF417 model " + ad.PDF417Model + " is not supported.";
                    }
                    hints[EncodeHintType.ERROR_CORRECTION] = (int)ad.PDF417Ecc;
                    // Rows come out one cell high; DrawMatrix applies PDF417XYratio.
                    hints[EncodeHintType.PDF417_ASPECT_RATIO] = PDF417AspectRatio.A1;
                    int cols = ad.PDF417Colum;
                    int rows = ad.PDF417Row;
                    hints[EncodeHintType.PDF417_DIMENSIONS] = new Dimensions(
                        cols > 0 ? cols : 1, cols > 0 ? cols : 30, rows > 0 ? rows : 3, rows > 0 ? rows : 90);
                    return null;
                case enumCodeType.codeDmX:
                    format = BarcodeFormat.DATA_MATRIX;
                    oneD = false;
                    bool square = ad.DmxModel == enumDmxModel.dmxModel14 || ad.DmxModel == enumDmxModel.dmxModel15;
                    hints[EncodeHintType.DATA_MATRIX_SHAPE] = square ? SymbolShapeHint.FORCE_SQUARE : SymbolShapeHint.FORCE_RECTANGLE;
                    int version = ad.QRversion;
                    if (version > 0)
                    {
                        if (version > (square ? SquareSizes.Length : RectangleSizes.GetLength(0)))
                        {
                            return "DataMatrix version " + version + " does not exist.";
                        }
                        Dimension size = square
                            ? new Dimension(SquareSizes[version - 1], SquareSizes[version - 1])
                            : new Dimension(RectangleSizes[version - 1, 0], RectangleSizes[version - 1, 1]);
                        hints[EncodeHintType.MIN_SIZE] = size;
                        hints[EncodeHintType.MAX_SIZE] = size;
                    }
                    return null;
                case enumCodeType.CodeTypeEAN13: format = BarcodeFormat.EAN_13; return null;
                case enumCodeType.CodeTypeEAN8: format = BarcodeFormat.EAN_8; return null;
                case enumCodeType.CodeTypeUPC_A: format = BarcodeFormat.UPC_A; return null;
                case enumCodeType.CodeTypeUPC_E: format = BarcodeFormat.UPC_E; return null;
                case enumCodeType.CodeTypeNw7: format = BarcodeFormat.CODABAR; return null;
                case enumCodeType.CodeTypeInterleaved2of5:
                case enumCodeType.enumCodeTypeITF14:
                    format = BarcodeFormat.ITF;
                    return null;
                case enumCodeType.enumCodeCODE39: format = BarcodeFormat.CODE_39; return null;
                case enumCodeType.enumCodeCODE93: format = BarcodeFormat.CODE_93; return null;
                case enumCodeType.CodeTypeCODE128:
                case enumCodeType.CodeTypeCODE128AIM:
                case enumCodeType.CodeTypeCODE128JAN:
                    format = BarcodeFormat.CODE_128;
                    return null;
                case enumCodeType.CodeTypeCODE128GS1:
                    format = BarcodeFormat.CODE_128;
                    hints[EncodeHintType.GS1_FORMAT] = true;
                    return null;
                case (enumCodeType)12: // BarcodeTypes.Msi
                    format = BarcodeFormat.MSI;
                    return null;
                case (enumCodeType)14: // BarcodeTypes.Plessey
                    format = BarcodeFormat.PLESSEY;
                    return null;
                default:
                    // Standard 2 of 5, Code 11, MaxiCode, composite, DataBar, iQR, rMQR, VeriCode,
                    // Code One, UPC add-ons: ZXing.Net has no writer for them.
                    return "Code type " + ad.CodeType + " (" + (int)ad.CodeType + ") cannot be written.";
            }
        }

        private static Bitmap DrawMatrix(AxQRmakerAd ad, BitMatrix matrix, bool pdf417)
        {
            int cell = Math.Max(1, (int)ad.CellPitch);
            int rowHeight = pdf417 ? cell * Math.Max(1, (int)ad.PDF417XYratio) : cell;
            int quiet = Math.Max(0, (int)ad.QuietZone) * cell;
            var image = new Bitmap(matrix.Width * cell + 2 * quiet, matrix.Height * rowHeight + 2 * quiet, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(image))
            using (var brush = new SolidBrush(ad.ForeBColor))
            {
                g.Clear(ad.ForeWColor);
                for (int y = 0; y < matrix.Height; y++)
                {
                    FillRuns(g, brush, matrix, y, quiet, cell, quiet + y * rowHeight, rowHeight);
                }
            }
            return image;
        }

        private static Bitmap DrawLinear(AxQRmakerAd ad, BitMatrix matrix, string data)
        {
            int cell = Math.Max(1, (int)ad.CellPitch);
            int quiet = Math.Max(0, (int)ad.QuietZone) * cell;
            double dpi = ad.CellUnit > 0 ? ad.CellUnit : 96;
            int barHeight = Math.Max(1, (int)ad.BarHeight);
            int width = matrix.Width * cell + 2 * quiet;

            string text = null;
            if (ad.ChrDisplay == enumChrDisplay.dspString && !string.IsNullOrEmpty(ad.DspPString))
            {
                text = ad.DspPString;
            }
            else if (ad.ChrDisplay == enumChrDisplay.dspDisplay || ad.ChrDisplay == enumChrDisplay.dspString)
            {
                text = data;
            }

            using (Font font = text == null ? null : TextFont(ad, dpi))
            {
                int gap = Math.Max(0, (int)ad.BarChrGap) * cell;
                int textHeight = font == null ? 0 : (int)Math.Ceiling(font.GetHeight((float)dpi));
                var image = new Bitmap(width, barHeight + (font == null ? 0 : gap + textHeight), PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(image))
                using (var brush = new SolidBrush(ad.ForeBColor))
                {
                    g.Clear(ad.ForeWColor);
                    FillRuns(g, brush, matrix, 0, quiet, cell, 0, barHeight);
                    if (font != null)
                    {
                        using (var format = new StringFormat { Alignment = StringAlignment.Center })
                        {
                            g.DrawString(text, font, brush, new RectangleF(0, barHeight + gap, width, textHeight), format);
                        }
                    }
                }
                return image;
            }
        }

        // Fills the runs of set cells in one matrix row.
        private static void FillRuns(Graphics g, Brush brush, BitMatrix matrix, int y, int left, int cell, int top, int height)
        {
            int x = 0;
            while (x < matrix.Width)
            {
                if (!matrix[x, y])
                {
                    x++;
                    continue;
                }
                int start = x;
                while (x < matrix.Width && matrix[x, y])
                {
                    x++;
                }
                g.FillRectangle(brush, left + start * cell, top, (x - start) * cell, height);
            }
        }

        // The text font: the control's font name, style and pixel size when BarcodeAd sent them
        // (ChrDisplay dspString), otherwise the Windows Forms Font at the output resolution.
        private static Font TextFont(AxQRmakerAd ad, double dpi)
        {
            if (ad.ChrDisplay == enumChrDisplay.dspString && !string.IsNullOrEmpty(ad.FontName) && ad.FontSize > 0)
            {
                return new Font(ad.FontName, ad.FontSize, (FontStyle)ad.FontProperty, GraphicsUnit.Pixel);
            }
            Font f = ad.Font;
            return new Font(f.FontFamily, (float)(f.SizeInPoints * dpi / 72), f.Style, GraphicsUnit.Pixel);
        }

        private static bool IsAscii(string s)
        {
            foreach (char c in s)
            {
                if (c > 127)
                {
                    return false;
                }
            }
            return true;
        }

        // The character set for a code page (MbcsID, e.g. 932 Shift_JIS); UTF-8 when unknown.
        private static string CharacterSet(short codePage)
        {
            try
            {
                return Encoding.GetEncoding(codePage).WebName;
            }
            catch (Exception)
            {
                return "UTF-8";
            }
        }
    }
}
