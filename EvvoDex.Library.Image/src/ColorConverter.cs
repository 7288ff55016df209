/*
 * Rewrites pixel buffers in place, where each row starts at stride*y and each pixel takes four
 * bytes in blue, green, red, alpha order. Transparent sets the alpha of exactly matching colours.
 * ColorConvert and Monotone first build a 256-entry lookup in the shared static ColorTable and
 * then map every pixel through it. ColorConvert also fills the shared Hist through GetGrayHistgram
 * to find the median gray level, and Monotone goes through RGB2HSL and HSL2RGB. Monochrome hands
 * off to one of three methods that reduce each pixel to black or white. The static tables are
 * rebuilt by each call, and only Transparent touches the alpha byte.
 */
using System;
using System.Collections.Generic;

using EvvoDex.Core.Common;

namespace EvvoDex.Library.Image {

    /// <summary>
    /// 色成分を変換します。
    /// </summary>
    public static class ColorConverter {

        /// <summary>
        /// Count of pixels per gray level 0..255, filled by GetGrayHistgram during ColorConvert; it
        /// is shared by every call and cleared before each count.
        /// </summary>
        private static int[] Hist = new int[256];
        /// <summary>
        /// Maps an input level (row) to an output level per channel (column 0 blue, 1 green, 2
        /// red); ColorConvert and Monotone each rebuild all 256 rows before mapping pixels.
        /// </summary>
        private static int[,] ColorTable = new int[256, 3];

        #region エラー拡散法

        /// <summary>
        /// Weights for spreading a pixel's error: row 0 is the current row and the columns are
        /// centred on the current pixel, so 7/16 goes to the right neighbour and the next row gets
        /// 3, 5 and 1 sixteenths; the weights add up to 1.
        /// </summary>
        private static double[,] DiffuseFloyd = new double[,] 
                    { {0, 0,7.0/16.0},
            { 3.0/16,    5.0/16,    1.0/16  } };

        /// <summary>
        /// Wider weights over three rows and five columns centred on the current pixel; the zeros
        /// in row 0 cover the current and earlier pixels, and the weights add up to 48/48.
        /// </summary>
        private static double[,] DiffuseJaJuNi = new double[,]
                            { { 0,      0,      0,      7.0/48, 5.0/48 },
            { 3.0/48,   5.0/48, 7.0/48, 5.0/48, 3.0/48 },
            { 1.0/48,   3.0/48, 5.0/48, 3.0/48, 1.0/48 } };

        #endregion

        #region 組織的デザイン法

        /// <summary>
        /// Thresholds tiled over the image by Dither: a pixel turns white only when its gray value
        /// exceeds the entry at (y mod rows, x mod columns).
        /// </summary>
        private static int[,] DitherMatrix3 = new int[,]
                    {
            { 184,71,156},
            { 99,241,42},
            { 14,127,212}
                    };

        /// <summary>
        /// Five by five table used the same way for the second dither type.
        /// </summary>
        private static int[,] DitherMatrix5 = new int[,]
                    {
            { 240,56,107,76,199},
            { 25,127,229,148,46},
            { 36,209,250,168,15},
            { 117,87,189,66,138},
            { 219,158,5,97,178}
                    };

        #endregion

        /// <summary>
        /// 背景を透明化します。
        /// </summary>
        public static void Transparent(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , TransparentColor[] transColors) {

            // 比較用のデータを加工する
            var dstColors = new List<EvvoDex.Core.Common.Color>();
            // Alpha = 255*(100 - Ratio)/100 in integers, so Ratio 100 gives 0 (fully clear), 0
            // gives 255 and 25 gives 19125/100 = 191.
            foreach(var col in transColors) {
                dstColors.Add(EvvoDex.Core.Common.Color.FromArgb(
                    (byte)(255 * (100 - col.Ratio) / 100), col.Color));
            }

            // 指定された色を透明化
            for(var y = 0; y < pixelHeight; y++) {
                var offset = stride * y;
                for(var x = 0; x < pixelWidth; x++) {
                    // Only exact matches on blue, green and red count, and the first match wins,
                    // so with duplicate colours the earlier entry's alpha is used; the colour
                    // bytes stay as they are.
                    foreach(var c in dstColors) {
                        if((pixels[offset] == c.B) && (pixels[offset + 1] == c.G) && (pixels[offset + 2] == c.R)) {
                            pixels[offset + 3] = c.A;
                            break;
                        }
                    }

                    // Each pixel takes four bytes; the row start is taken from stride again on the
                    // next row, so any padding at the end of a row is skipped.
                    offset += 4;
                }
            }
        }

        /// <summary>
        /// 明度・コントラスト・ガンマ値に基づいて色成分を変換します。
        /// </summary>
        public static void ColorConvert(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , int brightness
            , int contrast
            , double gamma) {

            // hc is the pivot level that contrast stretches or compresses around; 127 would stay
            // only if the histogram step were skipped.
            var hc = 127;

            var pixWidth = pixelWidth;
            var pixHeight = pixelHeight;

            // Neutral settings leave the buffer as is, skipping the histogram and both table
            // passes.
            if((brightness == 0) && (contrast == 0) && (gamma == 1.0)) {
                return;
            }

            // GetGrayHistgram returns true in every case, so hc becomes the median gray level: the
            // first level whose running count exceeds half the pixel count. With four pixels all
            // at 100, sum is 2 and the count jumps to 4 at level 100, so hc = 100. The loop stops
            // at 254, the largest pivot it can give.
            if(GetGrayHistgram(pixelWidth, pixelHeight, stride, pixels, Hist)) {
                // グレー化した画像のヒストグラムから中央の階調を求め、コントラストの基準値とする

                var sum = (pixHeight * pixWidth) / 2;
                var w = 0;

                hc = 0;
                for(; hc < 254; hc++) {
                    w += Hist[hc];
                    if(w > sum) {
                        break;
                    }
                }
            }

            // Positive contrast maps the input band [a1, b1] onto the full 0..255; negative
            // contrast maps the full input onto the narrower [a2, b2]. Both bands shrink toward hc
            // by |contrast| percent, so hc itself stays where it is.
            int a1,a2,b1,b2;
            if(contrast<0) {
                a1 = 0; a2 = hc*(-contrast)/100;
                b1 = 255; b2 = 255-(255-hc)*(-contrast)/100;
            } else {
                a1 = hc*contrast/100; a2 = 0;
                b1 = 255-(255-hc)*contrast/100; b2 = 255;
            }

            // b1 and b2 become band widths. Example with hc = 100 and contrast 50: a1 = 50, b1 =
            // 255 - 155*50/100 = 178, width 128; input 100 maps to 255*50/128 = 99.
            b1 -= a1;
            b2 -= a2;

            for(var i=0;i<256;i++) {
                int j;

                // Width zero happens at contrast +100 (a1 = b1 = hc), which turns the curve into a
                // hard threshold at hc; at -100 the output width is zero and every level maps to
                // hc. Integer division truncates toward zero, and levels below a1 give negatives
                // that the clamps raise to 0.
                if(b1 != 0) {
                    j = a2+(b2 * (i - a1) / b1);
                } else {
                    j = (i < a1) ? 0 : 255;
                }

                j = Math.Max(j, 0);
                j = Math.Min(j, 255);

                ColorTable[i,0] = ColorTable[i,1] = ColorTable[i,2] = j;
            }

            // Brightness is added to the contrast result before the power curve with exponent
            // 1/gamma, and the clamp comes last, so a sum above 255 still ends at 255. With gamma
            // 2 a level of 64 becomes round(255*sqrt(64/255)) = 128.
            gamma = 1.0 / gamma;
            for(var i=0; i<256; i++) {
                var j = ColorTable[i,0] + brightness;

                j = (int)Math.Round(255 * Math.Pow(j/255.0, gamma), MidpointRounding.AwayFromZero);
                j = Math.Max(j, 0);
                j = Math.Min(j, 255);

                ColorTable[i,0] = ColorTable[i,1] = ColorTable[i,2] = j;
            }

            // Each colour byte is looked up in its own column; alpha at offset+3 is left as it is.
            for(var y=0; y<pixelHeight; y++) {
                var offset = stride * y;
                for(var x=0; x<pixelWidth; x++) {
                    pixels[offset + 2] = (byte)ColorTable[pixels[offset+2], 2];
                    pixels[offset + 1] = (byte)ColorTable[pixels[offset+1], 1];
                    pixels[offset + 0] = (byte)ColorTable[pixels[offset+0], 0];

                    offset += 4;
                }
            }
        }

        /// <summary>
        /// Gray here is the floored mean of the largest and smallest of red, green and blue, so it
        /// stays within 0..255 and indexes Hist directly. The parameter hides the static field of
        /// the same name, and the caller passes that field.
        /// </summary>
        private static bool GetGrayHistgram(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , int[] Hist) {

            Array.Clear(Hist, 0, Hist.Length);

            // グレースケール化した画像のヒストグラムを作成
            for(var y = 0; y < pixelHeight; y++) {
                var offset = stride * y;
                for(var x = 0; x < pixelWidth; x++) {
                    var r = pixels[offset + 2];
                    var g = pixels[offset + 1];
                    var b = pixels[offset + 0];

                    offset += 4;

                    int max, min;

                    // デスクトップパブリッシングの画像グレー化手法より。最大値/最小値の平均値
                    // 最大値取得
                    if(r >= g && r >= b) {
                        max = r;
                    } else if(g >= b) {
                        max = g;
                    } else {
                        max = b;
                    }

                    // 最小値取得
                    if(r < g && r < b) {
                        min = r;
                    } else if(g < b) {
                        min = g;
                    } else {
                        min = b;
                    }

                    // 2つの平均値をグレー値とする
                    var gray = (max + min) / 2;

                    // ヒストグラムを作成
                    Hist[gray]++;
                }
            }

            return true;
        }

        /// <summary>
        /// モノトーンに変換します。
        /// </summary>
        public static void Monotone(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , EvvoDex.Core.Common.Color monotoneColor) {

            // The target colour's hue and saturation are kept and only lightness varies, so the
            // table gives each gray level the same tint at that lightness.
            double H, S, L;

            RGB2HSL(
                monotoneColor.R / 255.0,
                monotoneColor.G / 255.0,
                monotoneColor.B / 255.0,
                out H,
                out S,
                out L);

            // Entry i holds the tint at lightness i/255, rounded by adding 0.5 and truncating. For
            // pure red (H 0, S 1) level 255 gives white, 0 gives black and 128 gives (255, 1, 1).
            // A gray target has S 0 and yields plain gray.
            for(var i = 0; i < 256; i++) {
                double r, g, b;
                HSL2RGB(H, S, i / 255d, out r, out g, out b);

                ColorTable[i, 2] = (int)(r * 255 + 0.5);
                ColorTable[i, 1] = (int)(g * 255 + 0.5);
                ColorTable[i, 0] = (int)(b * 255 + 0.5);
            }

            for(var y = 0; y < pixelHeight; y++) {
                var offset = stride * y;
                for(var x = 0; x < pixelWidth; x++) {
                    var b = pixels[offset + 0];
                    var g = pixels[offset + 1];
                    var r = pixels[offset + 2];

                    int max, min;

                    // RGB値の中の最大値と最小値の平均値でグレースケール化
                    if(b >= g && b >= r) {
                        max = b;
                    } else if(g >= r) {
                        max = g;
                    } else {
                        max = r;
                    }

                    if(b < g && b < r) {
                        min = b;
                    } else if(g < r) {
                        min = g;
                    } else {
                        min = r;
                    }

                    // Same max/min gray as GetGrayHistgram; it picks one table row for all three
                    // channels.
                    var gray = (max + min) / 2;
                    pixels[offset + 2] = (byte)ColorTable[gray, 2];
                    pixels[offset + 1] = (byte)ColorTable[gray, 1];
                    pixels[offset + 0] = (byte)ColorTable[gray, 0];

                    offset += 4;
                }
            }
        }

        /// <summary>
        /// For inputs in 0..1, returns H in radians from 0 up to but not including 2π, and S and L
        /// in 0..1. Equal components give H = S = 0. Example: (0, 0, 1) has blue as max and hR = hG
        /// = 1, so H = (π/3)(4 + 1 - 1) = 4π/3.
        /// </summary>
        private static void RGB2HSL(double R, double G, double B, out double H, out double S, out double L) {
            double max, min;
            if(R >= G && R >= B) {
                max = R;
            } else if(G >= B) {
                max = G;
            } else {
                max = B;
            }

            if(R < G && R < B) {
                min = R;
            } else if(G < B) {
                min = G;
            } else {
                min = B;
            }

            double h = 0, s = 0;

            var l = (max + min) / 2;

            if(max != min) {
                // The saturation divisor depends on which half of the lightness range L falls in,
                // so S reaches 1 for fully saturated colours at any lightness.
                if(l <= 0.5) {
                    s = (max - min) / (max + min);
                } else {
                    s = (max - min) / (2 - max - min);
                }

                var hR = (max - R) / (max - min);
                var hG = (max - G) / (max - min);
                var hB = (max - B) / (max - min);

                if(R == max) {
                    h = (Math.PI / 3) * (hB - hG);
                } else if(G == max) {
                    h = (Math.PI / 3) * (2 + hR - hB);
                } else if(B == max) {
                    h = (Math.PI / 3) * (4 + hG - hR);
                }

                // Red-dominant hues can come out as low as -π/3; adding 2π keeps H non-negative.
                if(h < 0) {
                    h = h + 2 * Math.PI;
                }
            }

            H = h;
            S = s;
            L = l;
        }

        /// <summary>
        /// Gives one channel for hue angle h: a rise from M1 to M2 over the first π/3, M2 up to π,
        /// a fall back to M1 by 4π/3, then M1. One wrap is enough because HSL2RGB shifts H by at
        /// most 2π/3.
        /// </summary>
        private static double HSL2RGBsub(double M1, double M2, double h) {
            if(h<0) {
                h += 2*Math.PI;
            } else if(h > 2*Math.PI) {
                h -= 2*Math.PI;
            }

            double v;

            if(h < Math.PI/3) {
                v = M1+(M2-M1)*h/(Math.PI/3);
            } else if(h < Math.PI) {
                v = M2;
            } else if(h < 4*Math.PI/3) {
                v = M1+(M2-M1)*(4*Math.PI/3-h)/(Math.PI/3);
            } else {
                v = M1;
            }

            return v;
        }

        private static void HSL2RGB(double H, double S, double L, out double R, out double G, out double B) {
            double M1, M2, r, g, b;

            // M2 and M1 are the top and bottom of the channel range, placed evenly around L since
            // M1 = 2L - M2.
            if(L <= 0.5) {
                M2 = L*(1+S);
            } else {
                M2 = L+S-L*S;
            }

            M1 = 2*L-M2;

            // Zero saturation gives gray equal to L; otherwise red and blue sample the curve 2π/3
            // ahead of and behind green.
            if(S == 0) {
                var l = L;
                b = g = r = l;
            } else {
                r = HSL2RGBsub(M1, M2, H+Math.PI*2/3);
                g = HSL2RGBsub(M1, M2, H);
                b = HSL2RGBsub(M1, M2, H-Math.PI*2/3);
            }

            R = r;
            G = g;
            B = b;
        }

        /// <summary>
        /// 指定されたタイプに従ってモノクロ化します。
        /// </summary>
        public static void Monochrome(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , MonochromeTypes monochrome
            , int thresholdValue) {

            // Only the five listed types act, and any other value leaves the buffer unchanged;
            // thresholdValue is used only by Slant.
            switch(monochrome) {
                case(MonochromeTypes.Slant):
                    MonoColor(pixelWidth, pixelHeight, stride, pixels, thresholdValue);
                    break;
                case(MonochromeTypes.Dither1):
                    Dither(pixelWidth, pixelHeight, stride, pixels, 0);
                    break;
                case(MonochromeTypes.Dither2):
                    Dither(pixelWidth, pixelHeight, stride, pixels, 1);
                    break;
                case(MonochromeTypes.ErrorDiffuse1):
                    ErrorDiffuse(pixelWidth, pixelHeight, stride, pixels, 0);
                    break;
                case(MonochromeTypes.ErrorDiffuse2):
                    ErrorDiffuse(pixelWidth, pixelHeight, stride, pixels, 1);
                    break;
            }
        }

        private static void ErrorDiffuse(int pixelWidth, int pixelHeight, int stride, byte[] pixels, int type) {
            var hc = 127;

            double[,] Diffuse;
            switch(type) {
                // Type 1 picks the wider table; 0 and any other value use the smaller one.
                default : Diffuse = DiffuseFloyd; break;
                case 1 : Diffuse = DiffuseJaJuNi; break;
            }

            // グレースケール化
            var gray = new int[pixelHeight, pixelWidth];
            for(var y=0;y<pixelHeight;y++) {
                var offset = stride * y;
                for(var x=0;x<pixelWidth;x++) {
                    var r = pixels[offset+2];
                    var g = pixels[offset+1];
                    var b = pixels[offset+0];
                    offset += 4;

                    gray[y, x] = (byte)(0.299 * r + 0.587 * g + 0.114 * b);
                }
            }

            var maxy = Diffuse.GetLength(0);
            var maxx = Diffuse.GetLength(1);

            // 誤差拡散
            for(var y=0; y<pixelHeight; y++) {
                var offset = stride * y;
                for(var x=0; x<pixelWidth; x++) {
                    var col = gray[y, x];
                    // Values above 127 become white. Example: gray 100 becomes black with error
                    // 100, and with the smaller table a right neighbour at 100 becomes (int)143.75
                    // = 143.
                    var len = (byte)(col > hc ? 255 : 0);

                    pixels[offset + 2] = len;
                    pixels[offset + 1] = len;
                    pixels[offset + 0] = len;

                    offset += 4;

                    var diff = col - len;

                    // The table's centre column sits over x, so x2 starts (columns-1)/2 to the
                    // left; rows below the image and columns outside it are skipped, so error past
                    // the edges is dropped.
                    for(int iy = 0, y2 = y; iy < maxy && y2 < pixelHeight; iy++, y2++) {
                        for(int ix = 0, x2 = x - (maxx - 1) / 2; ix < maxx && x2 < pixelWidth; ix++, x2++) {
                            if(x2 >= 0) {
                                // Zero weights are skipped, which also leaves the current pixel
                                // and the earlier pixels of the row untouched.
                                if(Diffuse[iy, ix] == 0) {
                                    continue;
                                }

                                var g2 = (int)(gray[y2, x2] + diff * Diffuse[iy, ix]);

                                gray[y2, x2] = g2;
                            }
                        }
                    }
                }
            }
        }

        private static void Dither(int pixelWidth, int pixelHeight, int stride, byte[] pixels, int type) {
            int[,] DM;

            switch(type) {
                default:
                    DM = DitherMatrix3;
                    break;
                case 1:
                    DM = DitherMatrix5;
                    break;
            }

            var maxy = DM.GetLength(0);
            var maxx = DM.GetLength(1);

            for(var y=0;y<pixelHeight;y++) {
                var offset = stride * y;
                // The table row is chosen per image row, and columns repeat every maxx pixels.
                // Example with the 3x3 table: pixel (x 5, y 4) is compared against DM[1, 2] = 42.
                var r2 = y % maxy;
                for(var x=0; x<pixelWidth; x++) {
                    int r = pixels[offset+2];
                    int g = pixels[offset+1];
                    int b = pixels[offset+0];

                    // Same luma as ErrorDiffuse; each pixel is decided alone, so nothing carries
                    // over between pixels.
                    var gray = (byte)(0.299 * r + 0.587 * g + 0.114 * b);
                    var len = (byte)(gray > DM[r2, x % maxx] ? 255 : 0);

                    pixels[offset + 2] = len;
                    pixels[offset + 1] = len;
                    pixels[offset + 0] = len;

                    offset += 4;
                }
            }
        }

        /// <summary>
        /// Fixed threshold: gray above slant becomes white, so slant 255 or more gives all black
        /// and a negative slant gives all white.
        /// </summary>
        private static void MonoColor(int pixelWidth, int pixelHeight, int stride, byte[] pixels, int slant) {
            for(var y=0;y<pixelHeight;y++) {
                var offset = stride*y;

                for(var x = 0; x < pixelWidth; x++) {
                    int r = pixels[offset + 2];
                    int g = pixels[offset + 1];
                    int b = pixels[offset + 0];

                    var gray = (byte)(0.299 * r + 0.587 * g + 0.114 * b);
                    var len = (byte)((gray > slant) ? 255 : 0);

                    pixels[offset + 2] = len;
                    pixels[offset + 1] = len;
                    pixels[offset + 0] = len;

                    offset += 4;
                }
            }
        }
    }
}
