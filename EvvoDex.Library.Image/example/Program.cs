using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

using EvvoDex.Core.Common;

namespace EvvoDex.Library.Image.Example
{
    /// <summary>
    /// Writes each GradientBitmap pattern (line, circle, rectangle, cone) as a 320 x 200 PNG.
    /// Usage: EvvoDex.Library.Image.Example.exe [output folder] [start colour] [end colour];
    /// the current folder by default, colours as RRGGBB hex (default 1E3C96 to FFB400).
    /// Writes line.png, circle.png, rectangle.png and cone.png and prints each path.
    /// </summary>
    static class Program
    {
        delegate void Pattern(int width, int height, int stride, byte[] pixels,
            double offsetX, double offsetY, double angle, GradientColor[] colors);

        static int Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : ".";
            GradientColor[] stops =
            {
                new GradientColor { Color = Parse(args.Length > 1 ? args[1] : "1E3C96"), Offset = 0 },
                new GradientColor { Color = Parse(args.Length > 2 ? args[2] : "FFB400"), Offset = 100 },
            };
            Directory.CreateDirectory(folder);

            // Line: left edge to right edge. Circle and rectangle: from the centre out to the
            // image's edge. Cone: from straight up (angle 90) round to straight down, both sides.
            Write(folder, "line.png", GradientBitmap.CreateLinePattern, 0, 0, 0, stops);
            Write(folder, "circle.png", GradientBitmap.CreateCirclePattern, 0.5, 0.5, 0, stops);
            Write(folder, "rectangle.png", GradientBitmap.CreateRectanglePattern, 0.5, 0.5, 0, stops);
            Write(folder, "cone.png", GradientBitmap.CreateConePattern, 0.5, 0.5, 90, stops);
            return 0;
        }

        static Color Parse(string hex)
        {
            int rgb = int.Parse(hex.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }

        static void Write(string folder, string name, Pattern pattern,
            double offsetX, double offsetY, double angle, GradientColor[] stops)
        {
            using (var bitmap = new System.Drawing.Bitmap(320, 200, PixelFormat.Format32bppArgb))
            {
                // GradientBitmap fills rows of B, G, R, A bytes, stride bytes apart: the layout of
                // a locked 32-bpp ARGB bitmap.
                var rect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
                BitmapData data = bitmap.LockBits(rect, ImageLockMode.WriteOnly, bitmap.PixelFormat);
                var pixels = new byte[data.Stride * data.Height];
                pattern(data.Width, data.Height, data.Stride, pixels, offsetX, offsetY, angle, stops);
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
                bitmap.UnlockBits(data);

                string path = Path.GetFullPath(Path.Combine(folder, name));
                bitmap.Save(path, ImageFormat.Png);
                Console.WriteLine(path);
            }
        }
    }
}
