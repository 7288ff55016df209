/*
 * Renders parts onto a white 203 dpi bitmap and checks where the dark pixels land, converting
 * millimetres to dots for comparison. Render installs MillimeterDrawing as the shared drawing
 * instance before every render, so part geometry is read in millimetres at that resolution. InkBox
 * returns the bounding box of pixels whose red channel is below 128. The text, image and rectangle
 * tests compare that box with expected millimetre positions, within tolerances.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using Xunit;

namespace ReceiptPrint.Tests.Parts
{
    public class RenderTests
    {
        private const float Dpi = 203f;

        private static double ToDots(double mm)
        {
            // There are 25.4 mm per inch. For example 10 mm becomes 10 × 203 / 25.4 ≈ 79.9 dots,
            // and callers truncate this with (int) to pick a pixel.
            return mm * Dpi / 25.4;
        }

        /// <summary>Renders a part on a white 203 dpi bitmap in millimetres.</summary>
        private static Bitmap Render(PartsBase part, int width, int height)
        {
            // This is a static setting shared by all parts. Setting it on every call makes each
            // render use millimetres at 203 dpi regardless of what ran before.
            EvvoDex.Core.Common.Drawing.Instance = new MillimeterDrawing();
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            bitmap.SetResolution(Dpi, Dpi);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(System.Drawing.Color.White);
                part.Render(g);
            }
            return bitmap;
        }

        /// <summary>The box around the dark pixels: left, top, right, bottom (inclusive).</summary>
        private static int[] InkBox(Bitmap bitmap)
        {
            // The box starts inverted so any dark pixel shrinks it. On an all-white bitmap it
            // stays {MaxValue, MaxValue, -1, -1}, which then fails the range checks in the tests.
            int[] box = { int.MaxValue, int.MaxValue, -1, -1 };
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    // Only the red channel is tested, so an anti-aliased edge pixel counts as ink
                    // once its red is below 128.
                    if (bitmap.GetPixel(x, y).R >= 128) { continue; }
                    box[0] = Math.Min(box[0], x);
                    box[1] = Math.Min(box[1], y);
                    box[2] = Math.Max(box[2], x);
                    box[3] = Math.Max(box[3], y);
                }
            }
            return box;
        }

        // "HIH" is symmetric, so its ink sits where its advance box does, give or take the side bearing.
        [Theory]
        [InlineData(TextAlignment.Left, 5.0, 1.0)]
        [InlineData(TextAlignment.Center, 25.0, 0.25)]
        [InlineData(TextAlignment.Right, 45.0, 0.8)]
        public void TextIsPlacedInItsBoundsByAlignment(TextAlignment alignment, double expectedMm, double toleranceMm)
        {
            var text = new TextField();
            text.Bounds = new RectD(5, 2, 40, 10);
            text.Font.SetFontSize(UnitType.Point, 24.0);
            // A transparent stroke keeps glyph outlines from adding ink around the filled letters
            // and widening the box.
            text.Font.Stroke.Brush = EvvoDex.Core.Common.Brushes.Transparent;
            text.Frame.TextAlignment = alignment;
            text.Frame.LineAlignment = LineAlignment.Center;
            text.Text = "HIH";

            using (Bitmap bitmap = Render(text, 420, 130))
            {
                int[] ink = InkBox(bitmap);
                // Left alignment measures the first ink column, right the column past the last,
                // and centre the midpoint. For example, centre expects 25 mm, the middle of 5 to
                // 45 mm, which is about 199.8 dots within ±2 dots (0.25 mm).
                double measured = alignment == TextAlignment.Left ? ink[0] : alignment == TextAlignment.Right ? ink[2] + 1 : (ink[0] + ink[2] + 1) / 2.0;
                Assert.InRange(measured, ToDots(expectedMm - toleranceMm), ToDots(expectedMm + toleranceMm));
                // Both the top and bottom of the ink must fall within the bounds' vertical span of
                // 2 mm to 12 mm.
                Assert.InRange(ink[1], ToDots(2), ToDots(12));
                Assert.InRange(ink[3], ToDots(2), ToDots(12));
            }
        }

        // A 2:1 image fitted into the bounds keeps 2:1 and is centred; the bounds' other side stays empty.
        [Theory]
        [InlineData(20.0, 20.0)]
        [InlineData(10.0, 30.0)]
        [InlineData(40.0, 10.0)]
        public void ImageScaledToFitKeepsItsAspectRatio(double width, double height)
        {
            var image = new ImageField();
            using (var source = new Bitmap(40, 20))
            using (var stream = new MemoryStream())
            {
                // The source is cleared to black so every pixel of the drawn image counts as ink.
                using (var g = Graphics.FromImage(source)) { g.Clear(System.Drawing.Color.Black); }
                source.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                image.Source.Load(stream);
            }
            image.Source.SizeMode = ImageSourceSizeMode.ScaleToFit;
            // A transparent border stroke keeps the ink box equal to the scaled image alone.
            image.Attributes.Stroke.Brush = EvvoDex.Core.Common.Brushes.Transparent;
            image.Bounds = new RectD(2, 2, width, height);

            // The 2:1 source is fitted by the tighter side. For 10 × 30 the width limits, giving a
            // 10 × 5 mm image with its top at 2 + 25/2 = 14.5 mm. For 40 × 10 the height limits,
            // giving 20 × 10 mm with its left at 2 + 20/2 = 12 mm.
            double fitWidth = Math.Min(width, height * 2);
            double fitHeight = fitWidth / 2;
            using (Bitmap bitmap = Render(image, 360, 280))
            {
                int[] ink = InkBox(bitmap);
                // The tolerance of ±2 dots, about 0.25 mm, allows for rounding at the scaled
                // edges.
                Assert.InRange(ink[2] + 1 - ink[0], ToDots(fitWidth) - 2, ToDots(fitWidth) + 2);
                Assert.InRange(ink[3] + 1 - ink[1], ToDots(fitHeight) - 2, ToDots(fitHeight) + 2);
                Assert.InRange(ink[0], ToDots(2 + (width - fitWidth) / 2) - 2, ToDots(2 + (width - fitWidth) / 2) + 2);
                Assert.InRange(ink[1], ToDots(2 + (height - fitHeight) / 2) - 2, ToDots(2 + (height - fitHeight) / 2) + 2);
            }
        }

        // A 1 mm pen is centred on the outline: at 203 dpi the left edge of a rectangle at 5 mm covers
        // 4.5 mm to 5.5 mm (36 to 44 dots), whatever unit the figure itself is in.
        [Theory]
        [InlineData(UnitType.Millimeter)]
        [InlineData(UnitType.Inch)]
        [InlineData(UnitType.Point)]
        public void RectanglePenOfOneMillimetreIsCentredOnTheOutline(UnitType unit)
        {
            var rectangle = new EvvoDex.Core.Parts.Figures.Rectangle();
            rectangle.Bounds = new RectD(5, 5, 10, 10);
            rectangle.Stroke.Width = 1.0;
            rectangle.Unit = unit;

            using (Bitmap bitmap = Render(rectangle, 160, 160))
            {
                // This scans the row at 10 mm, midway between the top and bottom edges, from x 0
                // to just before the 10 mm column, so only the left edge is crossed.
                int row = (int)ToDots(10);
                int first = -1, last = -1;
                for (int x = 0; x < (int)ToDots(10); x++)
                {
                    if (bitmap.GetPixel(x, row).R < 128)
                    {
                        if (first < 0) { first = x; }
                        last = x;
                    }
                }
                // 4.5 mm is 35.96 dots and 5.5 mm is 43.96 dots. The first and last dark columns
                // are allowed a dot either way for anti-aliasing.
                Assert.InRange(first, 35, 37);
                Assert.InRange(last, 43, 44);
                // The point at 10 mm, 10 mm lies inside the outline. Staying white there shows the
                // rectangle is stroked, not filled.
                Assert.True(bitmap.GetPixel((int)ToDots(10), row).R >= 128, "the inside stays unpainted");
                Assert.True(bitmap.GetPixel((int)ToDots(15), row).R < 128, "the right edge is drawn at 15 mm");
                Assert.True(bitmap.GetPixel((int)ToDots(10), (int)ToDots(5)).R < 128, "the top edge is drawn at 5 mm");
            }
        }
    }
}
