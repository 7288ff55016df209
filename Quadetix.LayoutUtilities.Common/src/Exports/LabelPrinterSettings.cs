/*
 * Holds the whole label printer configuration as one JSON document: a name plus the font, command
 * and merge parts. Load reads the file at a given path, or the default path in the user app data
 * folder. Normalize then repairs undefined enum values and converts lengths to the editor's unit.
 * A failure while reading is traced as a warning and replaced by fresh defaults, so Load never
 * returns null. Save writes indented UTF-8 JSON and reports failure through its return value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Quadetix.LayoutUtilities.Common.Exports {
    [JsonObject]
    public class LabelPrinterSettings {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("font")]
        public LabelFontSettings FontSettings { get; set; }
        [JsonProperty("command")]
        public LabelCommandSettings CommandSettings { get; set; }
        [JsonProperty("merge")]
        public LabelMergeSettings MergeSettings { get; set; }
        /// <summary>
        /// Name defaults to the runtime type name, so a derived class gets its own name.
        /// </summary>
        public LabelPrinterSettings() {
            Name = GetType().Name;
            FontSettings = new LabelFontSettings();
            CommandSettings = new LabelCommandSettings();
            MergeSettings = new LabelMergeSettings();
        }
        /// <summary>
        /// Each part is copied through its own Clone instead of being shared by reference.
        /// </summary>
        protected LabelPrinterSettings(LabelPrinterSettings source) {
            Name = source.Name;
            FontSettings = source.FontSettings.Clone();
            CommandSettings = source.CommandSettings.Clone();
            MergeSettings = source.MergeSettings.Clone();
        }
        public LabelPrinterSettings Clone() {
            return new LabelPrinterSettings(this);
        }
        /// <summary>
        /// The default file is the configured file name under the user app data folder.
        /// </summary>
        protected static string SettingsPathName {
            get {
                string result = Path.Combine(Folder.UserAppDataPath, global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.LabelPrinterSettings_FileName);
                return result;
            }
        }
        /// <summary>
        /// Each access builds a new serializer that writes indented output and reads floating-point
        /// numbers as decimal.
        /// </summary>
        protected static JsonSerializer JsonSerializer {
            get {
                JsonSerializer result;
                result = new JsonSerializer {
                    Formatting = Formatting.Indented,
                    FloatParseHandling = FloatParseHandling.Decimal,
                };
                return result;
            }
        }
        /// <summary>
        /// A null or empty path means the default location. Json.NET creates the object through the
        /// parameterless constructor, so any property missing from the file keeps its constructor
        /// default.
        /// </summary>
        public static LabelPrinterSettings Load(string pathName) {
            LabelPrinterSettings result = null;
            if(string.IsNullOrEmpty(pathName)) {
                pathName = SettingsPathName;
            }
            if(File.Exists(pathName)) {
                try {
                    using(StreamReader reader = new StreamReader(pathName, Encoding.UTF8)) {
                        result = (LabelPrinterSettings)JsonSerializer.Deserialize(reader, typeof(LabelPrinterSettings));
                        // Normalize runs inside the try, so a null result or a null part makes it
                        // throw, and the load falls back to defaults like any other failure.
                        result.Normalize();
                    }
                }
                catch(Exception err) {
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, err);
                    result = null;
                }
            }
            // A missing file and a failed read both end here with a new default instance.
            if(result == null) {
                result = new LabelPrinterSettings();
            }
            return result;
        }
        public bool Save() {
            return Save(SettingsPathName);
        }
        /// <summary>
        /// Overwrites the file as UTF-8, since append is false; any exception is traced and turned
        /// into a false result.
        /// </summary>
        public bool Save(string pathName) {
            bool result = true;
            try {
                using(StreamWriter writer = new StreamWriter(pathName, false, Encoding.UTF8)) {
                    JsonSerializer.Serialize(writer, this);
                }
            }
            catch(Exception err) {
                Trace.Customize.TraceData(TraceEventType.Warning, 0, err);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Runs on the freshly deserialized instance before Load returns it, and changes the parts
        /// in place.
        /// </summary>
        protected void Normalize() {
            // LabelCommandSettings
            {
                // デフォルトに存在しない列挙体は、デフォルトで初期化する
                LabelCommandSettings defaultSettings = new LabelCommandSettings();
                LabelCommandSettings commandSettings = CommandSettings;
                if(!Enum.IsDefined(typeof(LabelSensor), commandSettings.LabelSensor)) {
                    commandSettings.LabelSensor = defaultSettings.LabelSensor;
                }
                if(!Enum.IsDefined(typeof(PrintMethod), commandSettings.PrintMethod)) {
                    commandSettings.PrintMethod = defaultSettings.PrintMethod;
                }
                if(!Enum.IsDefined(typeof(SensorLocation), commandSettings.SensorLocation)) {
                    commandSettings.SensorLocation = defaultSettings.SensorLocation;
                }
                // Resetting MediaHandling here also keeps later reads of StopOffset from reaching
                // its NotSupportedException.
                if(!Enum.IsDefined(typeof(MediaHandling), commandSettings.MediaHandling)) {
                    commandSettings.MediaHandling = defaultSettings.MediaHandling;
                }
                if(!Enum.IsDefined(typeof(SpeedSetting), commandSettings.PrintSpeed)) {
                    commandSettings.PrintSpeed = defaultSettings.PrintSpeed;
                }
                if(!Enum.IsDefined(typeof(SpeedSetting), commandSettings.SlewSpeed)) {
                    commandSettings.SlewSpeed = defaultSettings.SlewSpeed;
                }
                if(!Enum.IsDefined(typeof(SpeedSetting), commandSettings.FeedSpeed)) {
                    commandSettings.FeedSpeed = defaultSettings.FeedSpeed;
                }
                if(!Enum.IsDefined(typeof(SpeedSetting), commandSettings.BackupSpeed)) {
                    commandSettings.BackupSpeed = defaultSettings.BackupSpeed;
                }
                if(!Enum.IsDefined(typeof(PrintDarkness), commandSettings.PrintDarkness)) {
                    commandSettings.PrintDarkness = defaultSettings.PrintDarkness;
                }
                if(!Enum.IsDefined(typeof(DoubleHeat), commandSettings.DoubleHeat)) {
                    commandSettings.DoubleHeat = defaultSettings.DoubleHeat;
                }
                // With an editor, the lengths are rescaled into the editor's unit and clamped;
                // without one, the loaded unit and values stay as saved and are not clamped.
                if(UserSettings.Editor != null) {
                    commandSettings.ConvertUnit(UserSettings.Editor.EditingUnit);
                }
            }
            // LabelMergeSettings
            {
                // デフォルトに存在しない列挙体は、デフォルトで初期化する
                LabelMergeSettings defaultSettings = new LabelMergeSettings();
                LabelMergeSettings mergeSettings = MergeSettings;
                // Only PrintType is checked here, because InputDevice is read by name through its
                // converter.
                if(!Enum.IsDefined(typeof(PrintType), mergeSettings.PrintType)) {
                    mergeSettings.PrintType = defaultSettings.PrintType;
                }
            }
        }
    }
}
