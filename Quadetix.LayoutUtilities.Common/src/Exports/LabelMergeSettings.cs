/*
 * Holds the merge options saved in the label printer settings file: the print type, the input
 * device, the CSV file and a description. The parameterless constructor takes its defaults from
 * the application settings and sets both text fields to empty strings. Clone copies every field
 * through the protected constructor.
 */
using System;
using Newtonsoft.Json;

namespace Quadetix.LayoutUtilities.Common.Exports {
    [JsonObject]
    public class LabelMergeSettings {
        [JsonProperty("operation_mode")]
        public PrintType PrintType { get; set; }
        /// <summary>
        /// Only InputDevice is written by name; PrintType has no converter and is written as its
        /// number.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [JsonProperty("input_device")]
        public InputDevice InputDevice { get; set; }
        [JsonProperty("csv_file")]
        public string CsvFile { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        public LabelMergeSettings() {
            PrintType = (PrintType)Enum.ToObject(typeof(PrintType), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Merge_PrintType);
            InputDevice = (InputDevice)Enum.ToObject(typeof(InputDevice), global::Quadetix.LayoutUtilities.Common.Properties.Settings.Default.Label_Merge_InputDevice);
            CsvFile = string.Empty;
            Description = string.Empty;
        }
        protected LabelMergeSettings(LabelMergeSettings source) {
            PrintType = source.PrintType;
            InputDevice = source.InputDevice;
            CsvFile = source.CsvFile;
            Description = source.Description;
        }
        public LabelMergeSettings Clone() {
            return new LabelMergeSettings(this);
        }
    }
}
