/*
 * Fills a pixel buffer with a gradient, writing four bytes per pixel in blue, green, red, alpha
 * order from row starts at stride*y. Each Create method reduces a pixel to a distance and a full
 * span. GetColor turns their ratio into a percentage, finds the surrounding pair of GradientColor
 * stops with GetColorPositionIndex and blends them channel by channel through GetLevel. The line
 * pattern takes its span from the points chosen by GetLinearStartEndPosition, the circle pattern
 * from an ellipse fitted to the image, the rectangle pattern from GetDistanceToRect, and the cone
 * pattern from a fixed 180 degrees. Stops are looked up by percent offset and must be in ascending
 * order.
 */
using System;

using EvvoDex.Core.Common;
using Angles = EvvoDex.Core.Common.Angles;

namespace EvvoDex.Library.Image {

    /// <summary>
    /// グラデーション画像を作成します。
    /// </summary>
    public static class GradientBitmap {

        /// <summary>
        /// 線形グラデーションのピクセル情報を作成します。
        /// </summary>
        public static void CreateLinePattern(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , double offsetX
            , double offsetY
            , double angle
            , GradientColor[] colors) {

            // Start and end are a rectangle corner or edge midpoint picked by the normalised
            // angle; shifting both by offsetX and offsetY fractions of their span moves the
            // gradient without changing its length. For angle 0 on a 100-wide image with offsetX
            // 0.5, the start moves to x = 50 and the gradient mirrors around the centre.
            var p = GetLinearStartEndPosition(new RectD(0, 0, pixelWidth, pixelHeight), angle);
            var startPoint = p[0];
            var endPoint = p[1];

            // 始点・終点のずらし量
            var shiftPoint = new SizeD((endPoint.X - startPoint.X) * offsetX
                , (endPoint.Y - startPoint.Y) * offsetY);
            // 始点・終点をずらす
            startPoint = PointD.Add(startPoint, shiftPoint);
            endPoint = PointD.Add(endPoint, shiftPoint);

            // IEEERemainder is zero for 0, ±180, 360 and so on, which pick left and right edge
            // midpoints; only the X distance counts, and offsetY has no effect because the Y span
            // is zero.
            if(Math.IEEERemainder(angle, 180) == 0) {
                // 水平グラデーションの場合
                var height = Math.Abs(endPoint.X - startPoint.X);

                for(var y = 0; y < pixelHeight; y++) {
                    var offset = stride * y;
                    for(var x = 0; x < pixelWidth; x++) {
                        // Abs gives pixels on either side of the start the same colour.
                        var pos = Math.Abs(x - startPoint.X);
                        var color = GetColor(colors, height, pos);

                        // GetColor's four bytes are copied straight into the pixel, alpha
                        // included.
                        Array.Copy(color, 0, pixels, offset, color.Length);
                        offset += color.Length;
                    }
                }
            } else if(Math.IEEERemainder(angle, 90) == 0) {
                // 垂直グラデーションの場合
                var width = Math.Abs(endPoint.Y - startPoint.Y);

                // The remaining multiples of 90 run vertically, so the colour depends only on the
                // row and is computed once per row and copied across it.
                for(var y = 0; y < pixelHeight; y++) {
                    var offset = stride * y;
                    var pos = Math.Abs(y - startPoint.Y);

                    var col = GetColor(colors, width, pos);
                    for(var x = 0; x < pixelWidth; x++) {
                        Array.Copy(col, 0, pixels, offset, col.Length);
                        offset += col.Length;
                    }
                }
            } else {
                // Lines of equal colour run across the gradient, so with pixel Y growing downwards
                // and the angle measured with Y pointing up their horizontal shift per row is tan.
                var a = Math.Tan(EvvoDex.Core.Common.Angles.DegreeToRadian(angle));
                // Example at 45° on a 100 by 100 image: start (0, 100), end (100, 0), a ≈ 1 and
                // span 100 + 100 = 200. Row 100 has org 0, so x 0 gets the first colour; row 0 has
                // org -100, so x 100 is 200 away and gets the last colour.
                var width = Math.Abs(endPoint.X - startPoint.X) + Math.Abs((endPoint.Y - startPoint.Y) * a);

                for(var y = 0; y < pixelHeight; y++) {
                    var offset = stride * y;
                    // org is where the line through the start point, shifting by a per row,
                    // crosses this row; pos is the horizontal distance from it.
                    var org = startPoint.X + (y - startPoint.Y) * a;
                    for(var x = 0; x < pixelWidth; x++) {
                        var pos = Math.Abs((x - org));
                        var col = GetColor(colors, width, pos);
                        Array.Copy(col, 0, pixels, offset, col.Length);
                        offset += col.Length;
                    }
                }
            }
        }

        /// <summary>
        /// 円形グラデーションのピクセル情報を作成します。
        /// </summary>
        public static void CreateCirclePattern(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , double offsetX
            , double offsetY
            , double angle
            , GradientColor[] colors) {

            // The origin is given as fractions of width and height, so 0.5, 0.5 is the centre.
            var origin = new PointD(pixelWidth * offsetX, pixelHeight * offsetY);

            for(var y = 0; y < pixelHeight; y++) {
                var offset = stride * y;
                for(var x = 0; x < pixelWidth; x++) {
                    var a = x - origin.X;
                    var b = y - origin.Y;
                    var pos = Math.Sqrt(a * a + b * b);

                    double theta = 0;
                    // -b is used because pixel Y grows downward, so the angle runs
                    // counter-clockwise as seen on screen.
                    if(b != 0) {
                        theta = Math.Atan2(-b, a);
                        theta = Angles.NormalizeRadian(theta);
                    } else if(a < 0) {
                        // 右縁での角度が-pi°のため、180°の値を設定しなければならない
                        theta = Math.PI;
                    }

                    // len is the radius, along the pixel's direction, of the ellipse whose
                    // semi-axes are half the image width and height, so on a non-square image the
                    // colour stops follow ellipses rather than circles.
                    var eRx = pixelWidth / 2d;
                    var eRy = pixelHeight / 2d;
                    var tan = Math.Tan(theta);

                    // From x²/rx² + y²/ry² = 1 with y = x·tan, x² = rx²ry²/(ry² + rx²tan²) and y²
                    // = x²tan², and a and b now hold these squares. Example on 200×100 with a
                    // centred origin: pixel (150, 50) has tan 0, so a = 100² and len = 100, while
                    // pos 50 gives 50 percent.
                    if(a != 0) {
                        // 楕円周上の長さを求める
                        a = eRx * eRx * eRy * eRy / (eRy * eRy + eRx * eRx * tan * tan);
                        b = a * tan * tan;
                    } else {
                        // x軸の値がなく、90°方向に移動する場合、特異点になるので値を直接設定する必要がある
                        a = 0;
                        b = eRy * eRy;
                    }
                    var len = Math.Sqrt(a + b);

                    var col = GetColor(colors, len, pos);
                    Array.Copy(col, 0, pixels, offset, col.Length);
                    offset += col.Length;
                }
            }
        }

        /// <summary>
        /// 矩形グラデーションのピクセル情報を作成します。
        /// </summary>
        public static void CreateRectanglePattern(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , double offsetX
            , double offsetY
            , double angle
            , GradientColor[] colors) {

            var origin = new PointD(pixelWidth * offsetX, pixelHeight * offsetY);

            // angle in degrees turns the rectangle; cos and sin are computed once for all pixels.
            var theta = Angles.DegreeToRadian(angle);
            var cos = Math.Cos(theta);
            var sin = Math.Sin(theta);

            var eRect = new RectD(0, 0, pixelWidth, pixelHeight);
            eRect.X = eRect.X - eRect.Width / 2;
            eRect.Y = eRect.Y - eRect.Height / 2;

            for(var y = 0; y < pixelHeight; y++) {
                var offset = stride * y;
                for(var x = 0; x < pixelWidth; x++) {
                    double a, b;
                    // A zero angle skips the rotation, which would give the same values.
                    if(angle == 0) {
                        a = Math.Abs(x - origin.X);
                        b = Math.Abs(y - origin.Y);
                    } else {
                        var rx = x - origin.X;
                        var ry = y - origin.Y;
                        // Rotating the offset into the rectangle's frame and taking absolute
                        // values folds all four quadrants into one, so the pattern is mirrored
                        // about both turned axes.
                        a = Math.Abs(rx * cos + ry * sin);
                        b = Math.Abs(-rx * sin + ry * cos);
                    }

                    var pos = Math.Sqrt(a * a + b * b);
                    // pos over len is how far the pixel lies toward the edge of an image-sized
                    // rectangle centred on the origin along the same ray, so equal colours form
                    // nested rectangles. Example on 200×100 with a centred origin: pixel (150, 50)
                    // lies 50 along a ray that meets the edge at 100, giving 50 percent.
                    var len = GetDistanceToRect(eRect, a, b);

                    var col = GetColor(colors, len, pos);
                    Array.Copy(col, 0, pixels, offset, col.Length);
                    offset += col.Length;
                }
            }
        }

        /// <summary>
        /// 円錐グラデーションのピクセル情報を作成します。
        /// </summary>
        public static void CreateConePattern(
            int pixelWidth
            , int pixelHeight
            , int stride
            , byte[] pixels
            , double offsetX
            , double offsetY
            , double angle
            , GradientColor[] colors) {

            var origin = new PointD(pixelWidth * offsetX, pixelHeight * offsetY);

            for(var y = 0; y < pixelHeight; y++) {
                var offset = stride * y;
                for(var x = 0; x < pixelWidth; x++) {

                    var x2 = x - origin.X;
                    var y2 = y - origin.Y;

                    var theta = 0d;
                    if(y2 != 0) {
                        theta = Math.Atan2(-y2, x2);
                        theta = Angles.NormalizeRadian(theta);
                        // Degrees counter-clockwise from the positive x axis, with Y flipped
                        // because pixel rows grow downward.
                        theta = Angles.RadianToDegree(theta);
                    } else if(x2 < 0) {
                        // 右縁での角度が-pi°のため、180°の値を設定しなければならない
                        theta = 180;
                    }

                    // The angle is measured from the angle argument and then folded, so the two
                    // sides of that direction mirror each other: 0 is the start direction and 180
                    // the opposite one, which GetColor maps to 0 and 100 percent. With angle 0, a
                    // pixel straight above the origin gives 90 and so 50 percent, and one straight
                    // to the left gives 180 and the last stop's colour.
                    theta = Angles.NormalizeDegree(theta - angle);
                    if(theta > 180) {
                        theta = 360 - theta;
                    }

                    var col = GetColor(colors, 180, theta);
                    Array.Copy(col, 0, pixels, offset, col.Length);
                    offset += col.Length;
                }
            }
        }

        /// <summary>
        /// scale is the full span and length the pixel's distance; their ratio as a percent is
        /// compared with the stop offsets, and a zero scale gives 0 percent. colors needs at least
        /// one stop, since the end branches read its first and last entries.
        /// </summary>
        private static byte[] GetColor(GradientColor[] colors, double scale, double length) {

            double ratio = 0;
            if(scale != 0) {
                ratio = (length / scale * 100);
            }

            var posIndex = GetColorPositionIndex(colors, ratio);
            var bound0 = 0;
            var bound1 = colors.Length - 1;

            var result = new byte[4];

            // 線形に補完
            if(posIndex < bound0) {
                // 始点色以前
                var col0 = colors[bound0].Color;
                result[0] = col0.B;
                result[1] = col0.G;
                result[2] = col0.R;
                result[3] = col0.A;
            } else if(posIndex < bound1) {
                // 範囲内
                var pos0 = scale * colors[posIndex + 0].Offset / 100;
                var pos1 = scale * colors[posIndex + 1].Offset / 100;
                var diff = pos1 - pos0;

                var ratio1 = 0.0d;
                // Two stops at the same offset give zero width; ratio1 then stays 0 and the first
                // colour of the pair is used.
                if(diff != 0) {
                    ratio1 = (length - pos0) / diff;
                }

                ratio1 = Math.Max(ratio1, 0.0);
                ratio1 = Math.Min(ratio1, 1.0);

                var col0 = colors[posIndex + 0].Color;
                var col1 = colors[posIndex + 1].Color;

                result[0] = GetLevel(col0.B, (col1.B - col0.B), ratio1);
                result[1] = GetLevel(col0.G, (col1.G - col0.G), ratio1);
                result[2] = GetLevel(col0.R, (col1.R - col0.R), ratio1);
                result[3] = GetLevel(col0.A, (col1.A - col0.A), ratio1);
            } else {
                // 終点色以後
                var col = colors[bound1].Color;
                result[0] = col.B;
                result[1] = col.G;
                result[2] = col.R;
                result[3] = col.A;
            }

            return result;
        }

        /// <summary>
        /// Returns one less than the index of the first stop whose Offset is at least the value,
        /// relying on ascending offsets; no such stop, or a value of 100 or more, gives
        /// colors.Length. Example with stops at 0, 50 and 100: 30 gives 0, 0 gives -1 and 120 gives
        /// 3.
        /// </summary>
        private static int GetColorPositionIndex(GradientColor[] colors, double offset) {
            var index = colors.Length;
            for(var i = 0; i < colors.Length; i++) {
                if(offset <= colors[i].Offset) {
                    index = i - 1;
                    break;
                }
            }

            if(offset >= 100.0) {
                index = colors.Length;
            }

            return index;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to nearest with halves to even, and the sum is clamped to 0..255
        /// before the byte conversion.
        /// </summary>
        private static byte GetLevel(int colBase, int diff, double colRatio) {
            var val = colBase + Convert.ToInt32((diff * colRatio));
            val = Math.Max(val, 0);
            val = Math.Min(val, 255);
            return Convert.ToByte(val);
        }

        /// <summary>
        /// Y grows downward, so Bottom is the larger Y; for angles between 0 and 90 the start is
        /// bottom-left and the end top-right, so the gradient rises to the right with the angle
        /// read as Y up. Exact multiples of 90 use edge midpoints, and the other angles use
        /// opposite corners.
        /// </summary>
        private static PointD[] GetLinearStartEndPosition(RectD rect, double angle) {
            // 始点と終点の位置を求める
            // 各矩形の端とグラデーションの角度に基づいて始点と終点の位置を求める

            var result = new PointD[2];
            // Degrees normalised into 0 to 360; they pick the rectangle
            // corners or edge midpoints the gradient runs between.
            var degreeAngle = Angles.NormalizeDegree(angle);
            if(degreeAngle == 0) {
                // ─...-90度
                result[0].X = rect.Left;
                result[0].Y = (rect.Top + rect.Bottom) / 2;
                result[1].X = rect.Right;
                result[1].Y = (rect.Top + rect.Bottom) / 2;
            } else if(degreeAngle < 90) {
                // ／...-45度
                result[0].X = rect.Left;
                result[0].Y = rect.Bottom;
                result[1].X = rect.Right;
                result[1].Y = rect.Top;
            } else if(degreeAngle == 90) {
                // │...0度
                result[0].X = (rect.Left + rect.Right) / 2;
                result[0].Y = rect.Bottom;
                result[1].X = (rect.Left + rect.Right) / 2;
                result[1].Y = rect.Top;
            } else if(degreeAngle < 180) {
                // ＼...45度
                result[0].X = rect.Right;
                result[0].Y = rect.Bottom;
                result[1].X = rect.Left;
                result[1].Y = rect.Top;
            } else if(degreeAngle == 180) {
                // ─...90度
                result[0].X = rect.Right;
                result[0].Y = (rect.Top + rect.Bottom) / 2;
                result[1].X = rect.Left;
                result[1].Y = (rect.Top + rect.Bottom) / 2;
            } else if(degreeAngle < 270) {
                // ／...135度
                result[0].X = rect.Right;
                result[0].Y = rect.Top;
                result[1].X = rect.Left;
                result[1].Y = rect.Bottom;
            } else if(degreeAngle == 270) {
                // │...180°
                result[0].X = (rect.Left + rect.Right) / 2;
                result[0].Y = rect.Top;
                result[1].X = (rect.Left + rect.Right) / 2;
                result[1].Y = rect.Bottom;
            } else {
                // ＼...-135度
                result[0].X = rect.Left;
                result[0].Y = rect.Top;
                result[1].X = rect.Right;
                result[1].Y = rect.Bottom;
            }

            return result;
        }

        /// <summary>
        /// Returns the length from the rectangle's centre to its edge along the direction of (x,
        /// y), using only Width and Height. A zero width or height returns 0, which GetColor turns
        /// into 0 percent.
        /// </summary>
        private static double GetDistanceToRect(RectD rect, double x, double y) {
            if((rect.Width == 0) || (rect.Height == 0)) {
                return 0;
            }

            // 引数の座標から矩形の端までの距離を求める
            var angle = 0d;
            // Y is negated as in the callers, so angles run counter-clockwise with Y pointing up.
            if(y != 0) {
                angle = Math.Atan2(-y, x);
                angle = Angles.NormalizeRadian(angle);
            } else if(x < 0) {
                // 右縁での角度が-pi°のため、180°の値を設定しなければならない
                angle = Math.PI;
            }

            var halfHeight = rect.Height / 2;
            var halfWidth = rect.Width / 2;

            // angleの範囲で、矩形に交差する側面を求め、そこまでの距離を求める
            var rightBottom = Math.Atan2(halfHeight, halfWidth);
            var leftBottom = Math.Atan2(halfHeight, -halfWidth);

            var leftTop = Math.Atan2(-halfHeight, -halfWidth);
            leftTop = Angles.NormalizeRadian(leftTop);

            var rightTop = Math.Atan2(-halfHeight, halfWidth);
            rightTop = Angles.NormalizeRadian(rightTop);

            // ここで角度の0が要因で、
            // Math.PIを返した場合何故か角度が0で返ってくる場合があるので0～+πで判定する
            double result = 0;
            // Example on 200×100: direction 0 falls to the last branch and gives 100/cos 0 = 100.
            // The quotient is negative wherever the sine or cosine is, and the final Abs turns it
            // into a length.
            if(rightBottom <= angle && angle < leftBottom) {
                result = halfHeight / Math.Sin(angle);
            } else if(leftBottom <= angle && angle < leftTop) {
                result = halfWidth / Math.Cos(angle);
            } else if(leftTop <= angle && angle < rightTop) {
                result = halfHeight / Math.Sin(angle);
            } else {
                result = halfWidth / Math.Cos(angle);
            }

            // ズレが出る為、絶対値で返す
            return Math.Abs(result);
        }
    }
}
