/*
 * Holds the label command options that LabelPrinterSettings saves under "command": unit, quantity,
 * sensor and media choices, start and stop offsets, speeds, print offsets, darkness and double
 * heat. A new instance takes its defaults from the application settings, in the editor's current
 * unit or in Mm when no editor exists. Lengths are integers in fixed point, scaled by a number of
 * decimal places set per unit. When the unit changes, ConvertUnit rescales all of them and then
 * clamps values to the configured ranges. StopOffset is a view onto one of eight stored per-mode
 * offsets, chosen by MediaHandling, so MediaHandling must be set before StopOffset is read or
 * written.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Exports {
    [JsonObject]
    public class LabelCommandSettings {
	    /// <summary>
	    /// The unit is written by member name through the string converter. The other enums here
	    /// have no converter and are written as numbers, so a file can bring back a number the enum
	    /// does not define, and LabelPrinterSettings.Normalize checks for that after loading.
	    /// </summary>
	    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	    [JsonProperty("unit")]
	    public MeasurementUnit MeasurementUnit { get; set; }
        /// <summary>
        /// Quantity is not a length: ConvertValue leaves it unchanged, and ConvertUnit only clamps
        /// it to the configured quantity range.
        /// </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }
        [JsonProperty("label_sensor")]
        public LabelSensor LabelSensor { get; set; }
        [JsonProperty("print_method")]
        public PrintMethod PrintMethod { get; set; }
        [JsonProperty("sensor_location")]
        public SensorLocation SensorLocation { get; set; }
        [JsonProperty("print_media")]
        public bool IsPrintMedia { get; set; }
        [JsonProperty("media_handling")]
        public MediaHandling MediaHandling { get; set; }
        /// <summary>
        /// A fixed-point length in the current unit, with its own Inch and Mm defaults and its own
        /// ranges, unlike the stop offsets.
        /// </summary>
        [JsonProperty("start_offset")]
        public int StartOffset { get; set; }
        /// <summary>
        /// Not saved itself, because its value lives in one of the stop_offset_* properties below;
        /// both the getter and the setter choose that property from the current MediaHandling.
        /// </summary>
        [JsonIgnore]
        public int StopOffset {
            get {
                // Any MediaHandling outside these eight cases throws NotSupportedException,
                // including an undefined number read from JSON before Normalize has run.
                switch(MediaHandling) {
                    case MediaHandling.None:
                        return StopOffsetNone;
                    case MediaHandling.TearOff:
                        return StopOffsetTearOff;
                    case MediaHandling.Dispenses:
                        return StopOffsetDispenses;
                    case MediaHandling.Pause:
                        return StopOffsetPause;
                    case MediaHandling.Cut:
                        return StopOffsetCut;
                    case MediaHandling.CutPause:
                        return StopOffsetCutPause;
                    case MediaHandling.PeelOff:
                        return StopOffsetPeelOff;
                    case MediaHandling.Rewind:
                        return StopOffsetRewind;
                    default:
                        throw new NotSupportedException();
                }
            }
            set {
                // Only the offset of the current mode is written. For example, with MediaHandling
                // set to Cut, assigning 30 changes StopOffsetCut and leaves the other seven alone,
                // so StopOffset shows a different value after MediaHandling is switched.
                switch(MediaHandling) {
                    case MediaHandling.None:
                        StopOffsetNone = value;
                        break;
                    case MediaHandling.TearOff:
                        StopOffsetTearOff = value;
                        break;
                    case MediaHandling.Dispenses:
                        StopOffsetDispenses = value;
                        break;
                    case MediaHandling.Pause:
                        StopOffsetPause = value;
                        break;
                    case MediaHandling.Cut:
                        StopOffsetCut = value;
                        break;
                    case MediaHandling.CutPause:
                        StopOffsetCutPause = value;
                        break;
                    case MediaHandling.PeelOff:
                        StopOffsetPeelOff = value;
                        break;
                    case MediaHandling.Rewind:
                        StopOffsetRewind = value;
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        /// <summary>
        /// One stored offset per media handling mode, each kept while another mode is active.
        /// ConvertValue rescales all eight, and ConvertUnit clamps them to one shared range.
        /// </summary>
        [JsonProperty("stop_offset_none")]
        public int StopOffsetNone { get; set; }
        [JsonProperty("stop_offset_tearoff")]
        public int StopOffsetTearOff { get; set; }
        [JsonProperty("stop_offset_dispenses")]
        public int StopOffsetDispenses { get; set; }
        [JsonProperty("stop_offset_pause")]
        public int StopOffsetPause { get; set; }
        [JsonProperty("stop_offset_cut")]
        public int StopOffsetCut { get; set; }
        [JsonProperty("stop_offset_cutpause")]
        public int StopOffsetCutPause { get; set; }
        [JsonProperty("stop_offset_peeloff")]
        public int StopOffsetPeelOff { get; set; }
        [JsonProperty("stop_offset_rewind")]
        public int StopOffsetRewind { get; set; }
        [JsonProperty("print_speed")]
        public SpeedSetting PrintSpeed { get; set; }
        [JsonProperty("slew_speed")]
        public SpeedSetting SlewSpeed { get; set; }
        [JsonProperty("feed_speed")]
        public SpeedSetting FeedSpeed { get; set; }
        [JsonProperty("backup_speed")]
        public SpeedSetting BackupSpeed { get; set; }
        [JsonProperty("print_offset")]
        public bool IsPrintOffset { get; set; }
        /// <summary>
        /// The horizontal and vertical offsets are fixed-point lengths too, converted and clamped
        /// the same way as the stop offsets.
        /// </summary>
        [JsonProperty("horizontal_offset")]
        public int HorizontalOffset { get; set; }
        [JsonProperty("vertical_offset")]
        public int VerticalOffset { get; set; }
        [JsonProperty("print_darkness")]
        public PrintDarkness PrintDarkness { get; set; }
        [JsonProperty("double_heat")]
        public DoubleHeat DoubleHeat { get; set; }
        /// <summary>
        /// Builds the defaults from the application settings. The stored enum defaults are plain
        /// integers cast through Enum.ToObject, which does not check that the value is defined.
        /// LabelPrinterSettings.Normalize uses the values built here as the fallback for undefined
        /// enums in a loaded file.
        /// </summary>
        public LabelCommandSettings() {
            // Without an editor the unit falls back to Mm; with one, the editor's unit is mapped
            // through ToUnit.
            if(UserSettings.Editor == null) {
                MeasurementUnit = global::Quadetix.LayoutUtilities.Common.Exports.MeasurementUnit.Mm;
            }
            else {
                MeasurementUnit = ToUnit(UserSettings.Editor.EditingUnit);
            }
            Quantity = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Quantity;
            LabelSensor = (LabelSensor)Enum.ToObject(typeof(LabelSensor), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_LabelSensor);
            PrintMethod = (PrintMethod)Enum.ToObject(typeof(PrintMethod), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_PrintMethod);
            SensorLocation = (SensorLocation)Enum.ToObject(typeof(SensorLocation), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_SensorLocation);
            IsPrintMedia = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_IsPrintMedia;
            MediaHandling = (MediaHandling)Enum.ToObject(typeof(MediaHandling), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_MediaHandling);
            // The length defaults come from the set that matches the chosen unit, so no conversion
            // is needed; any unit other than Inch gets the Mm set.
            if(MeasurementUnit == global::Quadetix.LayoutUtilities.Common.Exports.MeasurementUnit.Inch) {
                StartOffset = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StartOffset_Inch;
                StopOffsetNone = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_None_Inch;
                StopOffsetTearOff = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_TearOff_Inch;
                StopOffsetDispenses = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Dispenses_Inch;
                StopOffsetPause = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Pause_Inch;
                StopOffsetCut = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Cut_Inch;
                StopOffsetCutPause = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_CutPause_Inch;
                StopOffsetPeelOff = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_PeelOff_Inch;
                StopOffsetRewind = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Rewind_Inch;
            }
            else {
                StartOffset = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StartOffset_Mm;
                StopOffsetNone = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_None_Mm;
                StopOffsetTearOff = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_TearOff_Mm;
                StopOffsetDispenses = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Dispenses_Mm;
                StopOffsetPause = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Pause_Mm;
                StopOffsetCut = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Cut_Mm;
                StopOffsetCutPause = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_CutPause_Mm;
                StopOffsetPeelOff = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_PeelOff_Mm;
                StopOffsetRewind = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StopOffset_Rewind_Mm;
            }
            PrintSpeed = (SpeedSetting)Enum.ToObject(typeof(SpeedSetting), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_PrintSpeed);
            SlewSpeed = (SpeedSetting)Enum.ToObject(typeof(SpeedSetting), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_SlewSpeed);
            FeedSpeed = (SpeedSetting)Enum.ToObject(typeof(SpeedSetting), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_FeedSpeed);
            BackupSpeed = (SpeedSetting)Enum.ToObject(typeof(SpeedSetting), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_BackupSpeed);
            IsPrintOffset = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_IsPrintOffset;
            HorizontalOffset = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_HorizontalOffset;
            VerticalOffset = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_VerticalOffset;
            PrintDarkness = (PrintDarkness)Enum.ToObject(typeof(PrintDarkness), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_PrintDarkness);
            DoubleHeat = (DoubleHeat)Enum.ToObject(typeof(DoubleHeat), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_DoubleHeat);
        }
        /// <summary>
        /// Copies each of the 25 stored properties; all of them are value types, so the clone
        /// shares no state with the source. This constructor does not run the parameterless one, so
        /// a new property must also be copied here, or Clone leaves it at its type default.
        /// </summary>
        protected LabelCommandSettings(LabelCommandSettings source) {
            MeasurementUnit = source.MeasurementUnit;
            Quantity = source.Quantity;
            LabelSensor = source.LabelSensor;
            PrintMethod = source.PrintMethod;
            SensorLocation = source.SensorLocation;
            IsPrintMedia = source.IsPrintMedia;
            MediaHandling = source.MediaHandling;
            StartOffset = source.StartOffset;
            StopOffsetNone = source.StopOffsetNone;
            StopOffsetTearOff = source.StopOffsetTearOff;
            StopOffsetDispenses = source.StopOffsetDispenses;
            StopOffsetPause = source.StopOffsetPause;
            StopOffsetCut = source.StopOffsetCut;
            StopOffsetCutPause = source.StopOffsetCutPause;
            StopOffsetPeelOff = source.StopOffsetPeelOff;
            StopOffsetRewind = source.StopOffsetRewind;
            PrintSpeed = source.PrintSpeed;
            SlewSpeed = source.SlewSpeed;
            FeedSpeed = source.FeedSpeed;
            BackupSpeed = source.BackupSpeed;
            IsPrintOffset = source.IsPrintOffset;
            HorizontalOffset = source.HorizontalOffset;
            VerticalOffset = source.VerticalOffset;
            PrintDarkness = source.PrintDarkness;
            DoubleHeat = source.DoubleHeat;
        }
        public LabelCommandSettings Clone() {
            return new LabelCommandSettings(this);
        }
        /// <summary>
        /// Moves all lengths to the given unit and clamps values to the configured ranges.
        /// Conversion happens only when the unit differs, but clamping always runs, so calling this
        /// with the current unit only clamps.
        /// </summary>
        public void ConvertUnit(UnitType unit) {
            UnitType oldUnit = ToUnit(MeasurementUnit);
            if(oldUnit != unit) {
                // MeasurementUnit is switched first; ConvertValue receives the new and old units
                // as arguments and does not read this property.
                MeasurementUnit = ToUnit(unit);
                ConvertValue(unit, oldUnit);
            }
            // Each clamp first raises the value to the minimum and then lowers it to the maximum,
            // so if a configured minimum were larger than the maximum, the maximum would win.
            Quantity = Math.Max(Quantity, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Quantity_Minimum);
            Quantity = Math.Min(Quantity, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Quantity_Maximum);
            // StartOffset is clamped after conversion, against the bounds of the unit it now has.
            if(MeasurementUnit == global::Quadetix.LayoutUtilities.Common.Exports.MeasurementUnit.Inch) {
                StartOffset = Math.Max(StartOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StartOffset_Inch_Minimum);
                StartOffset = Math.Min(StartOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StartOffset_Inch_Maximum);
            }
            else {
                StartOffset = Math.Max(StartOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StartOffset_Mm_Minimum);
                StartOffset = Math.Min(StartOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_StartOffset_Mm_Maximum);
            }
            // The stop, horizontal and vertical offsets all share one range that does not depend
            // on the unit.
            StopOffsetNone = Math.Max(StopOffsetNone, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetNone = Math.Min(StopOffsetNone, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            StopOffsetTearOff = Math.Max(StopOffsetTearOff, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetTearOff = Math.Min(StopOffsetTearOff, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            StopOffsetDispenses = Math.Max(StopOffsetDispenses, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetDispenses = Math.Min(StopOffsetDispenses, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            StopOffsetPause = Math.Max(StopOffsetPause, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetPause = Math.Min(StopOffsetPause, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            StopOffsetCut = Math.Max(StopOffsetCut, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetCut = Math.Min(StopOffsetCut, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            StopOffsetCutPause = Math.Max(StopOffsetCutPause, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetCutPause = Math.Min(StopOffsetCutPause, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            StopOffsetPeelOff = Math.Max(StopOffsetPeelOff, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetPeelOff = Math.Min(StopOffsetPeelOff, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            StopOffsetRewind = Math.Max(StopOffsetRewind, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            StopOffsetRewind = Math.Min(StopOffsetRewind, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            HorizontalOffset = Math.Max(HorizontalOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            HorizontalOffset = Math.Min(HorizontalOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
            VerticalOffset = Math.Max(VerticalOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Minimum);
            VerticalOffset = Math.Min(VerticalOffset, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Command_Offset_Maximum);
        }
        /// <summary>
        /// Every value other than Inch maps to Mm.
        /// </summary>
        public static UnitType ToUnit(MeasurementUnit unit) {
            return unit == global::Quadetix.LayoutUtilities.Common.Exports.MeasurementUnit.Inch ? UnitType.Inch : UnitType.Mm;
        }
        /// <summary>
        /// The reverse mapping follows the same rule: anything but Inch becomes Mm.
        /// </summary>
        public static MeasurementUnit ToUnit(UnitType unit) {
            return unit == UnitType.Inch ? global::Quadetix.LayoutUtilities.Common.Exports.MeasurementUnit.Inch : global::Quadetix.LayoutUtilities.Common.Exports.MeasurementUnit.Mm;
        }
        /// <summary>
        /// Rescales every fixed-point length from fromUnit to toUnit; note that the target unit is
        /// the first parameter. Each unit has its own number of decimal places, so the ratio for
        /// each side is 10 raised to that number.
        /// </summary>
        private void ConvertValue(UnitType toUnit, UnitType fromUnit) {
            int fromDecimalPlaces, toDecimalPlaces;
            // ConvertUnit calls this only with differing units, so the target side is taken to be
            // the other of the two units.
            if(fromUnit == UnitType.Inch) {
                fromDecimalPlaces = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_DecimalPlaces_Inch;
                toDecimalPlaces = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_DecimalPlaces_Mm;
            }
            else {
                fromDecimalPlaces = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_DecimalPlaces_Mm;
                toDecimalPlaces = global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_DecimalPlaces_Inch;
            }
            double fromRatio = Math.Pow(10, fromDecimalPlaces);
            double toRatio = Math.Pow(10, toDecimalPlaces);
            // Quantity, the speeds and the other fields that are not lengths are left unchanged.
            StartOffset = ToValue(toUnit, fromUnit, toRatio, fromRatio, StartOffset);
            StopOffsetNone = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetNone);
            StopOffsetTearOff = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetTearOff);
            StopOffsetDispenses = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetDispenses);
            StopOffsetPause = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetPause);
            StopOffsetCut = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetCut);
            StopOffsetCutPause = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetCutPause);
            StopOffsetPeelOff = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetPeelOff);
            StopOffsetRewind = ToValue(toUnit, fromUnit, toRatio, fromRatio, StopOffsetRewind);
            HorizontalOffset = ToValue(toUnit, fromUnit, toRatio, fromRatio, HorizontalOffset);
            VerticalOffset = ToValue(toUnit, fromUnit, toRatio, fromRatio, VerticalOffset);
        }
        /// <summary>
        /// Divides the stored integer by fromRatio to get a real length, converts it with
        /// UnitTypeConverter, multiplies by toRatio and rounds to a whole number. For example, with
        /// 2 Inch places and 1 Mm place, 150 means 1.5 inches; if the converter returns 38.1, the
        /// result is round(381.0) = 381. Math.Round without a mode rounds halves to even, so 2.5
        /// gives 2.
        /// </summary>
        private static int ToValue(UnitType toUnit, UnitType fromUnit, double toRatio, double fromRatio, int value) {
            return (int)Math.Round(toRatio * UnitTypeConverter.ToValue(toUnit, fromUnit, value / fromRatio), 0);
        }
    }
}
