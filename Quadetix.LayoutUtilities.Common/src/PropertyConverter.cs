/*
 * Converts lengths, points, sizes and rectangles between a caller-given unit or DPI and the
 * editor's current editing unit. It also rounds values, ratios and angles, and maps angles to
 * quarter-turn Rotation values. Every conversion reads the unit through the private displayUnit
 * property, which takes UserSettings.Editor.EditingUnit and accepts only millimetres or inches, so
 * UserSettings.LoadEditorSettings must have run first. The PointD, SizeD and RectD overloads split
 * their argument into scalar parts and pass each through the double overload. Only values
 * converted toward the display unit are rounded, using per-unit decimal places from application
 * settings.
 */
using System;
using EvvoDex.Core.Common;
using EvvoDex.Library.Controls;

namespace Quadetix.LayoutUtilities.Common
{
    /// <summary>
    /// 単位/解像度(mm/in)を相互に変換します。
    /// </summary>
    public static class PropertyConverter
    {
        #region プロパティ:表示時の単位

        /// <summary>
        /// 表示時の単位
        /// </summary>
        private static UnitType displayUnit
        {
            // The unit is read on every call rather than cached, so it follows whatever
            // EditorSettings instance UserSettings.Editor currently holds; while Editor is still
            // null this access throws NullReferenceException.
            get
            {
                UnitType result = UserSettings.Editor.EditingUnit;

                // Only millimetres and inches have decimal-place settings in RoundValue, so any
                // other unit stops every conversion here with NotSupportedException.
                switch (result)
                {
                    case UnitType.Millimeter:
                    case UnitType.Inch:
                        break;
                    default:
                        throw new NotSupportedException();
                }

                return result;
            }
        }

        #endregion

        #region メソッド:指定単位を表示時の単位へ変換

        /// <summary>
        /// 設定された値をMM解像度(指定DPI)にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="beforeDpi">設定時のDPI</param>
        /// <param name="beforeValue">設定時の値</param>
        /// <returns></returns>
        public static double ToDisplayUnit(double beforeDpi, double beforeValue)
        {
            // The value is taken as measured at beforeDpi, converted to the display unit, then
            // rounded to that unit's decimal places; RoundValue reads displayUnit again, so both
            // steps see the same setting.
            UnitType displayUnit = PropertyConverter.displayUnit;
            double result = UnitTypeConverter.ToValue(displayUnit, beforeDpi, beforeValue);
            result = RoundValue(result);
            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="beforeUnit">設定時の単位</param>
        /// <param name="beforeValue">設定時の値</param>
        /// <returns></returns>
        public static double ToDisplayUnit(UnitType beforeUnit, double beforeValue)
        {
            // Passing the display unit itself as beforeUnit still goes through RoundValue, so the
            // result is then just the input rounded to the configured decimal places.
            UnitType displayUnit = PropertyConverter.displayUnit;
            double result = UnitTypeConverter.ToValue(displayUnit, beforeUnit, beforeValue);
            result = RoundValue(result);
            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="beforeUnit">設定時の単位</param>
        /// <param name="beforePoint">設定時の値</param>
        /// <returns></returns>
        public static PointD ToDisplayUnit(UnitType beforeUnit, PointD beforePoint)
        {
            PointD result = new PointD();

            // Each coordinate is converted and rounded on its own, so the rounding of X never
            // affects Y.
            result.X = ToDisplayUnit(beforeUnit, beforePoint.X);
            result.Y = ToDisplayUnit(beforeUnit, beforePoint.Y);

            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="beforeUnit">設定時の単位</param>
        /// <param name="beforeSize">設定時の値</param>
        /// <returns></returns>
        public static SizeD ToDisplayUnit(UnitType beforeUnit, SizeD beforeSize)
        {
            SizeD result = new SizeD();

            result.Width = ToDisplayUnit(beforeUnit, beforeSize.Width);
            result.Height = ToDisplayUnit(beforeUnit, beforeSize.Height);

            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="beforeUnit">設定時の単位</param>
        /// <param name="beforeRect">設定時の値</param>
        /// <returns></returns>
        public static RectD ToDisplayUnit(UnitType beforeUnit, RectD beforeRect)
        {
            RectD result = new RectD();

            // Location and Size go through the PointD and SizeD overloads, so all four numbers get
            // the same conversion and rounding.
            result.Location = ToDisplayUnit(beforeUnit, beforeRect.Location);
            result.Size = ToDisplayUnit(beforeUnit, beforeRect.Size);

            return result;
        }

        #endregion

        #region メソッド:表示時の単位を指定単位へ変換

        /// <summary>
        /// 設定された値をMM解像度(指定DPI)にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="afterDpi">変換後のDPI</param>
        /// <param name="beforeValue">設定時の値</param>
        /// <returns></returns>
        public static double ToSpecifiedUnit(double afterDpi, double beforeValue)
        {
            UnitType displayUnit = PropertyConverter.displayUnit;
            // This is the reverse of ToDisplayUnit: the value is taken in the display unit and
            // expressed at afterDpi, and unlike the forward direction it is returned unrounded.
            double result = UnitTypeConverter.ToValue(afterDpi, displayUnit, beforeValue);

            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="afterUnit">設定時の単位</param>
        /// <param name="beforeValue">設定時の値</param>
        /// <returns></returns>
        public static double ToSpecifiedUnit(UnitType afterUnit, double beforeValue)
        {
            UnitType displayUnit = PropertyConverter.displayUnit;
            // The arguments are passed as target, then source, in the same order ToDisplayUnit
            // uses, here with the display unit as the source; no rounding is applied.
            double result = UnitTypeConverter.ToValue(afterUnit, displayUnit, beforeValue);

            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="afterUnit">設定時の単位</param>
        /// <param name="beforePoint">設定時の値</param>
        /// <returns></returns>
        public static PointD ToSpecifiedUnit(UnitType afterUnit, PointD beforePoint)
        {
            PointD result = new PointD();

            result.X = ToSpecifiedUnit(afterUnit, beforePoint.X);
            result.Y = ToSpecifiedUnit(afterUnit, beforePoint.Y);

            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="afterUnit">設定時の単位</param>
        /// <param name="beforeSize">設定時の値</param>
        /// <returns></returns>
        public static SizeD ToSpecifiedUnit(UnitType afterUnit, SizeD beforeSize)
        {
            SizeD result = new SizeD();

            result.Width = ToSpecifiedUnit(afterUnit, beforeSize.Width);
            result.Height = ToSpecifiedUnit(afterUnit, beforeSize.Height);

            return result;
        }
        /// <summary>
        /// 設定された値を設定時の単位にて、テンプレートの単位へ変換します。
        /// </summary>
        /// <param name="afterUnit">設定時の単位</param>
        /// <param name="beforeRect">設定時の値</param>
        /// <returns></returns>
        public static RectD ToSpecifiedUnit(UnitType afterUnit, RectD beforeRect)
        {
            RectD result = new RectD();

            result.Location = ToSpecifiedUnit(afterUnit, beforeRect.Location);
            result.Size = ToSpecifiedUnit(afterUnit, beforeRect.Size);

            return result;
        }

        #endregion

        #region メソッド:丸め込み

        /// <summary>
        /// 原則的に四捨五入で小数点以下桁数で丸め込みする
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="digits">小数点以下の桁数</param>
        /// <returns>丸められた値</returns>
        public static double RoundValue(double value, int digits)
        {
            // AwayFromZero rounds halves outward. With digits 0, 2.5 gives 3 and -2.5 gives -3,
            // where the default ToEven mode would give 2 and -2. A digits value outside 0 to 15
            // makes Math.Round throw ArgumentOutOfRangeException.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// 原則的に四捨五入で丸め込みする(固定小数点以下桁数)
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>丸められた値</returns>
        public static double RoundValue(double value)
        {
            // The switch can only see Millimeter or Inch because displayUnit throws for anything
            // else, so digit is always replaced by one of the two settings; the starting 0 only
            // satisfies definite assignment.
            int digit = 0;
            switch (PropertyConverter.displayUnit)
            {
                case UnitType.Millimeter: digit = Quadetix.LayoutUtilities.Common.Properties.Settings.Default.DecimalPlaces_Mm; break;
                case UnitType.Inch: digit = Quadetix.LayoutUtilities.Common.Properties.Settings.Default.DecimalPlaces_In; break;
            }
            return PropertyConverter.RoundValue(value, digit);
        }
        /// <summary>
        /// 原則的に四捨五入で丸め込みする
        /// </summary>
        /// <param name="ratio">倍率</param>
        /// <returns></returns>
        public static double RoundRatio(double ratio)
        {
            // Rounds to a whole number with halves going away from zero: 1.5 becomes 2 and 0.49
            // becomes 0.
            return Math.Round(ratio, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// 原則的に四捨五入で丸め込みする
        /// </summary>
        /// <param name="angle">角度</param>
        /// <param name="isNormalize">範囲(0～360)に正規化するか。</param>
        /// <returns>角度</returns>
        public static double RoundAngle(double angle, Boolean isNormalize)
        {
            double value = angle;

            // Rounding runs after normalisation and the result is not normalised again, so an
            // in-range value such as 359.6 comes back as 360.
            if (isNormalize)
            {
                value = Angles.NormalizeDegree(value);
            }

            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        #endregion

        #region 回転

        /// <summary>
        /// 角度をRotationへ変換
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        public static Rotation AngleToRatation(double angle)
        {
            // After normalising, angles are bucketed by truncation into quarter turns, not rounded
            // to the nearest one. For example, 89.9 gives Rotate0, 90 and 135 give Rotate90, and
            // anything from 270 upward gives Rotate270.
            angle = Angles.NormalizeDegree(angle);

            if (angle < 90.0) return Rotation.Rotate0;
            if (angle < 180.0) return Rotation.Rotate90;
            if (angle < 270.0) return Rotation.Rotate180;
            return Rotation.Rotate270;
        }
        /// <summary>
        /// RotationをDegreeへ変換
        /// </summary>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public static double RatationToAngle(Rotation rotation)
        {
            // Rotate0 and any unknown Rotation value both fall to the default and return 0.0. Each
            // value maps to the lower edge of its AngleToRatation bucket, so a round trip starting
            // from 135 returns 90.
            double result = 0.0;

            switch (rotation)
            {
                case Rotation.Rotate90:
                    result = 90.0;
                    break;
                case Rotation.Rotate180:
                    result = 180.0;
                    break;
                case Rotation.Rotate270:
                    result = 270.0;
                    break;
                case Rotation.Rotate0:
                default:
                    break;
            }

            return result;
        }

        #endregion
    }
}
