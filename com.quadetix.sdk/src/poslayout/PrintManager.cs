/*
 * Sends a list of prepared frames to an ESCPOSPrinter in one bracketed run. DoPrint wraps
 * everything in paired TransactionPrint calls, switches to the option's map mode and runs PrePrint
 * (buzzer, drawers, first logo), one PrintFrame per frame, then PostPrint (second logo, feed or
 * cut, buzzer, drawers). Each frame is printed in page mode: the direction is turned for reverse
 * and landscape output, and each part's bounds are rotated and clipped to the frame before its own
 * area is set. Printer results go through THROWEX, which turns error codes into exceptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using EvvoDex.Core.Parts;
using CSJPOSLib;

namespace com.quadetix.sdk.poslayout
{
    internal static class PrintManager
    {
        #region DoPrint

        /// <summary>
        /// Sent once per buzzer count in PrePrint and PostPrint.
        /// </summary>
        private static readonly byte[] BUZZER_VALUE = new byte[] { 0x1B, 0x1E };
        /// <summary>
        /// Moving one index forward stands for a 90-degree turn in GetRotatePrintDirection,
        /// wrapping from the last entry to the first.
        /// </summary>
        private static readonly int[] PRINT_DIRECTIONS = new int[] 
            {
                1,
                4,
                3,
                2
            };
        private static readonly int DIRECTION_LENGTH = PRINT_DIRECTIONS.Length;

        /// <summary>
        /// isReverse prints the frames last to first, turns each frame by 180 degrees and swaps the
        /// logos. The map mode read here is restored in PostPrint and again in the finally block,
        /// and the nested finally makes the closing TransactionPrint(12) run even if restoring the
        /// map mode throws.
        /// </summary>
        public static void DoPrint(ESCPOSPrinter printer, bool isReverse, PrintOption option, List<PrintFrame> frames)
        {
            THROWEX(printer.TransactionPrint(11));
            int oldMapMode = printer.GetMapMode();
            try
            {
                // Prepare a printer for printing
                PrePrint(printer, isReverse, option);

                // Print the frames
                var framesLength = frames.Count;

                // Invert printing the frames
                if (isReverse)
                {
                    for (var i = (framesLength - 1); i >= 0; i--)
                    {
                        PrintFrame(printer, isReverse, frames[i]);
                    }
                }
                else // Normaly printing the frames
                {
                    for (var i = 0; i < framesLength; i++)
                    {
                        PrintFrame(printer, isReverse, frames[i]);
                    }
                }

                // Return from the printer after printing
                PostPrint(printer, isReverse, option, oldMapMode);
            }
            finally
            {
                try
                {
                    THROWEX(printer.SetMapMode(oldMapMode));
                }
                finally
                {
                    THROWEX(printer.TransactionPrint(12));
                }
            }
        }

        /// <summary>
        /// Map mode is set first so every coordinate sent afterwards is in the option's units.
        /// Drawer setting 1 opens a drawer here, before any frame; setting 2 opens it in PostPrint.
        /// </summary>
        private static void PrePrint(ESCPOSPrinter printer, bool isReverse, PrintOption option)
        {
            THROWEX(printer.SetMapMode(option.MapMode));
            {
                var buzzerStart = option.BuzzerStart;
                for (var i = 0; i < buzzerStart; i++)
                {
                    THROWEX(printer.PrintData(BUZZER_VALUE));
                }
            }
            if (option.DrawerOpen1 == 1)
            {
                THROWEX(printer.OpenDrawer(1, option.PulseWidth1));
            }
            if (option.DrawerOpen2 == 1)
            {
                THROWEX(printer.OpenDrawer(2, option.PulseWidth2));
            }

            // Reverse order swaps the logos, so LogoEnd prints first; a value of 0 prints no logo.
            var logoStart = isReverse ? option.LogoEnd : option.LogoStart;
            if (logoStart > 0)
            {
                THROWEX(printer.PrintNVBitmap(logoStart));
            }
        }

        private static void PostPrint(ESCPOSPrinter printer, bool isReverse, PrintOption option, int oldMapMode)
        {
            var logoEnd = isReverse ? option.LogoStart : option.LogoEnd;
            if (logoEnd > 0)
            {
                THROWEX(printer.PrintNVBitmap(logoEnd));
            }

            // FeedCutType picks the call and FeedCutValue its argument: 0 cuts, 1 mark-feeds, 2
            // unit-feeds.
            switch (option.FeedCutType)
            {
                case 0:
                    THROWEX(printer.CutPaper(option.FeedCutValue));
                    break;
                case 1:
                    THROWEX(printer.MarkFeed(option.FeedCutValue));
                    break;
                case 2:
                    THROWEX(printer.UnitFeed(option.FeedCutValue));
                    break;
            }

            {
                var buzzerEnd = option.BuzzerEnd;
                for (var i = 0; i < buzzerEnd; i++)
                {
                    THROWEX(printer.PrintData(BUZZER_VALUE));
                }
            }
            if (option.DrawerOpen1 == 2)
            {
                THROWEX(printer.OpenDrawer(1, option.PulseWidth1));
            }
            if (option.DrawerOpen2 == 2)
            {
                THROWEX(printer.OpenDrawer(2, option.PulseWidth2));
            }

            // Restore mapmode
            THROWEX(printer.SetMapMode(oldMapMode));
        }

        /// <summary>
        /// Prints one frame inside page mode. The frame direction is saved, turned 180 degrees for
        /// reverse and 90 more for landscape, and restored after all parts. On any failure after
        /// page mode was entered, PageModePrint(4) is sent unchecked and the original exception is
        /// rethrown; on success PageModePrint(3) ends the frame.
        /// </summary>
        private static void PrintFrame(ESCPOSPrinter printer, bool isReverse, PrintFrame frame)
        {
            // save origin data
            var isLandscape = frame.Landscape;

            var pageModeIsEnable = false;
            try
            {
                THROWEX(printer.PageModePrint(1));
                pageModeIsEnable = true;
                THROWEX(printer.SetPageModeVerticalPosition(0));
                THROWEX(printer.SetPageModeHorizontalPosition(0));
                var rootPrintDir = printer.GetPageModePrintDirection();
                var printDir = rootPrintDir;
                if (isReverse)
                {
                    THROWEX(printer.SetPageModePrintDirection(GetRotatePrintDirection(printDir, 180)));
                }
                // Read back so the landscape turn builds on the reversed direction; e.g. root 1
                // reversed gives 3, and landscape then gives 2.
                printDir = printer.GetPageModePrintDirection();
                if (isLandscape)
                {
                    THROWEX(printer.SetPageModePrintDirection(GetRotatePrintDirection(printDir, 90)));
                }
                var area = printer.GetPageModeArea();
                // The reply is comma-separated text whose first two fields are width and length; a
                // malformed reply makes int.Parse throw into the catch below.
                var areaValues = area.Split(",".ToCharArray());
                var prtAreaWidth = int.Parse(areaValues[0]);
                var prtAreaLength = int.Parse(areaValues[1]);

                // The page mode area may be longer than the frame, so limit it to the frame length.
                prtAreaLength = Math.Min(prtAreaLength, frame.Length);

                // Frame data
                var prtFrameWidth = prtAreaWidth;
                var prtFrameLength = prtAreaLength;
                var prtFramePWidth = frame.PrintableWidth;

                var framePrintArea = new Rectangle(0, 0, prtFrameWidth, prtFrameLength);
                THROWEX(printer.SetPageModePrintArea(string.Format("{0},{1},{2},{3}",
                    framePrintArea.Left, framePrintArea.Top, framePrintArea.Width, framePrintArea.Height)));
                THROWEX(printer.PrintText("", 0, 0, 0));
                foreach (var item in frame.PartsList)
                {
                    var partsArea = item.Bounds;
                    var rotation = item.Rotation;
                    // Returns an empty rectangle when the part lies wholly outside the frame, and
                    // such a part is skipped.
                    var part = GetRotatePrintArea(isReverse, isLandscape, rotation, framePrintArea, partsArea, prtFramePWidth);

                    if (!part.IsEmpty)
                    {
                        var rootPartsDir = printer.GetPageModePrintDirection();
                        // A part's own rotation is added on top of the frame direction and undone
                        // after printing, so the next part starts from the frame direction again.
                        if (rotation != 0)
                        {
                            THROWEX(printer.SetPageModePrintDirection(GetRotatePrintDirection(rootPartsDir, rotation)));
                        }
                        // The margin adjustment follows the direction in force after the part
                        // rotation.
                        AddMarginPrintArea(printer.GetPageModePrintDirection(), item, ref part);
                        THROWEX(printer.SetPageModePrintArea(string.Format("{0},{1},{2},{3}",
                            part.Left, part.Top, part.Width, part.Height)));
                        // Print
                        PrintParts(printer, item);

                        if (rotation != 0)
                        {
                            THROWEX(printer.SetPageModePrintDirection(rootPartsDir));
                        }
                    }
                }
                THROWEX(printer.SetPageModePrintDirection(rootPrintDir));
            }
            catch
            {
                if (pageModeIsEnable)
                {
                    printer.PageModePrint(4);
                }

                throw;
            }
            THROWEX(printer.PageModePrint(3));
        }

        /// <summary>
        /// Steps through PRINT_DIRECTIONS by rotation divided by 90; e.g. direction 4 (index 1)
        /// turned 270 reaches index 4, wrapped to 0, giving 1. Integer division makes 45 keep the
        /// direction, a direction not in the table starts from -1, and a negative rotation can push
        /// the index below 0 and throw.
        /// </summary>
        private static int GetRotatePrintDirection(int curDir, int rotation)
        {
            if (rotation == 0)
            {
                return curDir;
            }
            var rotationIndex = -1;
            for (var i = 0; i < DIRECTION_LENGTH; i++)
            {
                if (curDir == PRINT_DIRECTIONS[i])
                {
                    rotationIndex = i;
                    break;
                }
            }
            var x = rotationIndex + (rotation / 90);
            while (x >= DIRECTION_LENGTH)
            {
                x -= DIRECTION_LENGTH;
            }
            return PRINT_DIRECTIONS[x];
        }

        /// <summary>
        /// Dispatches on the runtime type, first match wins. Barcode, PDF417 and QR Code results go
        /// through the two-argument THROWEX, so result 1101 prints a placeholder line; any other
        /// type throws NotSupportedException.
        /// </summary>
        private static void PrintParts(ESCPOSPrinter printer, PartsBase parts)
        {
            var text = parts as PartsText;
            if (text != null)
            {
                THROWEX(printer.PrintText(text.PrintData, text.Alignment, text.Attribute,
                                  text.TextSize));
                return;
            }

            var image = parts as PartsImage;
            if (image != null)
            {
                THROWEX(printer.PrintBitmap(image.Data, image.Width, image.Alignment,
                                    image.Mode));
                return;
            }

            var bar = parts as PartsBarcode;
            if (bar != null)
            {
                THROWEX(printer,
                        printer.PrintBarCode(bar.Data, bar.Symbol, bar.BarHeight,
                            bar.ModuleWidth, bar.Alignment, bar.TextPosition));
                return;
            }

            var pdf417 = parts as PartsPdf417;
            if (pdf417 != null)
            {
                THROWEX(printer,
                        printer.PrintPDF417(pdf417.Data, pdf417.Digits, pdf417.Steps,
                            pdf417.ModuleWidth, pdf417.StepHeight,
                            pdf417.EccLevel, pdf417.Alignment));
                return;
            }

            var qrCode = parts as PartsQrcode;
            if (qrCode != null)
            {
                THROWEX(printer, printer.PrintQRCode(qrCode.Data, qrCode.ModuleSize,
                                         qrCode.EccLevel,
                                         qrCode.Alignment));
                return;
            }

            throw new NotSupportedException();
        }

        

        /// <summary>
        /// Landscape turns the bounds a quarter turn within layoutWidth; e.g. layoutWidth 5000 and
        /// bounds (100, 200, 300, 400) give (4400, 100, 400, 300). The part's rotation then turns
        /// it about its centre, reverse turns it 180 degrees about the frame centre, and the result
        /// is clipped to frameArea; no overlap gives an empty rectangle, and the final casts
        /// truncate fractions.
        /// </summary>
        private static Rectangle GetRotatePrintArea(bool isReverse, bool isLandscape, int rotation, Rectangle frameArea, Rectangle partsArea, int layoutWidth)
        {
            RectangleF result;

            if (isLandscape)
            {
                result = new RectangleF(layoutWidth - partsArea.Bottom, partsArea.X, partsArea.Height, partsArea.Width);
            }
            else
            {
                result = new RectangleF(partsArea.X, partsArea.Y, partsArea.Width, partsArea.Height);
            }

            if (rotation != 0)
            {
                RotateArea(rotation, (result.Left + result.Right) / 2, (result.Top + result.Bottom) / 2, ref result);
            }

            if (isReverse)
            {
                RotateArea(180, (frameArea.Left + frameArea.Right) / 2f, (frameArea.Top + frameArea.Bottom) / 2f, ref result);
            }

            if (result.IntersectsWith(frameArea))
            {
                result.Intersect(frameArea);
            }
            else
            {
                result = new RectangleF(0, 0, 0, 0);
            }
            return new Rectangle((int)result.X, (int)result.Y, (int)result.Width, (int)result.Height);
        }

        /// <summary>
        /// Replaces area by the axis-aligned box around its four rotated corners; e.g. (0, 0, 100,
        /// 50) turned 90 degrees about (50, 25) becomes (25, -25, 50, 100), swapping width and
        /// height around the same centre.
        /// </summary>
        private static void RotateArea(int rotation, float centerX, float centerY, ref RectangleF area)
        {
            var points = new PointF[] { 
				new PointF(area.Left, area.Top), 
				new PointF(area.Right,area.Top), 
				new PointF(area.Right,area.Bottom),
				new PointF(area.Left, area.Bottom) };
            using (var matrix = new Matrix())
            {
                matrix.RotateAt(rotation, new PointF(centerX, centerY));
                matrix.TransformPoints(points);
            }
            var minX = Math.Min(Math.Min(Math.Min(points[0].X, points[1].X), points[2].X), points[3].X);
            var minY = Math.Min(Math.Min(Math.Min(points[0].Y, points[1].Y), points[2].Y), points[3].Y);
            var maxX = Math.Max(Math.Max(Math.Max(points[0].X, points[1].X), points[2].X), points[3].X);
            var maxY = Math.Max(Math.Max(Math.Max(points[0].Y, points[1].Y), points[2].Y), points[3].Y);
            area.X = minX;
            area.Y = minY;
            area.Width = maxX - minX;
            area.Height = maxY - minY;
        }

        /// <summary>
        /// Uses the direction's index in PRINT_DIRECTIONS, or 0 when it is not listed, and lets the
        /// part adjust area for that index.
        /// </summary>
        private static void AddMarginPrintArea(int direction, PartsBase parts, ref Rectangle area)
        {
            var index = 0;
            for (var i = 0; i < DIRECTION_LENGTH; i++)
            {
                if (direction == PRINT_DIRECTIONS[i])
                {
                    index = i;
                    break;
                }
            }
            parts.AddMargin(index, ref area);
        }

        /// <summary>
        /// CreateInstance returns null when the result needs no exception; anything else is thrown.
        /// </summary>
        private static void THROWEX(int result)
        {
            var ex = ESCPOSPrinterException.CreateInstance(result);
            if (ex != null)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For result 1101 a placeholder text line is printed and that call's result is checked
        /// instead, so the run continues unless the placeholder fails too.
        /// </summary>
        private static void THROWEX(ESCPOSPrinter printer, int result)
        {
            if (result == 1101)
            {
                result = printer.PrintText("(Invalid Barcode Data)\n", 0, 8, 0);
            }
            THROWEX(result);
        }
        #endregion
    }
}
