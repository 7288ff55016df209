/*
 * Holds the label font configuration that is saved as JSON: a system font with seven sizes, a
 * smooth font, Japanese, Chinese and Korean fonts with sizes for two resolutions, and fixed sets
 * of TrueType and download fonts. Each font type derives from LabelFont, which keeps a GDI+ Font
 * built only from a family name, while the JSON carries just that name plus the numeric sizes and
 * ids. Defaults come from application settings and resources. Each concrete type offers Clone,
 * built on a protected copy constructor, so LabelFontSettings.Clone yields a deep copy with its
 * own Font objects.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quadetix.LayoutUtilities.Common.Properties;
using Resources = Quadetix.LayoutUtilities.Common.Properties.Resources;

namespace Quadetix.LayoutUtilities.Common.Exports
{
    /// <summary>
    /// Base for each label font kind; it owns the GDI+ Font behind the family name, which is kept
    /// out of JSON except through the Name that each subclass exposes again.
    /// </summary>
    [JsonObject]
    public abstract class LabelFont
    {
        /// <summary>
        /// Owned by this object: the Font setter disposes it when another instance replaces it, so
        /// it must not be shared with anything that keeps using it.
        /// </summary>
        private Font _font = null;

        [JsonIgnore]
        public Font Font
        {
            get { return _font; }
            set
            {
                // Assigning the same instance again does nothing, so the current font is not
                // disposed while still in use; assigning null disposes the old font and leaves
                // none.
                if (value != _font)
                {
                    if (_font != null)
                    {
                        _font.Dispose();
                    }
                    _font = value;
                }
            }
        }

        [JsonIgnore]
        public string Name
        {
            get
            {
                // Expects Font to be set, as each subclass constructor does by assigning Name.
                // OriginalFontName keeps the family as it was requested, so a family that GDI+
                // replaced with a substitute still round-trips under its requested name; the
                // resolved Font.Name is used only when no requested name was recorded.
                var name = Font.OriginalFontName;
                if (String.IsNullOrEmpty(name))
                {
                    name = Font.Name;
                }
                return name;
            }
            set
            {
                // Only the family matters here: the size is fixed at 8 points, and the label sizes
                // live in separate decimal properties. Each assignment builds a new Font, so two
                // objects given the same name never share one instance.
                this.Font = new Font(value, 8);
            }
        }
    }

    [JsonObject]
    public class LabelSystemFont : LabelFont
    {
        /// <summary>
        /// Hides the base Name only to give it a JSON key, since the base property is ignored by
        /// the serializer; every subclass repeats this pattern.
        /// </summary>
        [JsonProperty("name")]
        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        [JsonProperty("size_0")]
        public decimal Size0 { get; set; }
        [JsonProperty("size_1")]
        public decimal Size1 { get; set; }
        [JsonProperty("size_2")]
        public decimal Size2 { get; set; }
        [JsonProperty("size_3")]
        public decimal Size3 { get; set; }
        [JsonProperty("size_4")]
        public decimal Size4 { get; set; }
        [JsonProperty("size_5")]
        public decimal Size5 { get; set; }
        [JsonProperty("size_6")]
        public decimal Size6 { get; set; }

        /// <summary>
        /// Every value comes from the application settings defaults, so a fresh instance reflects
        /// the configured system font and its sizes Size0 to Size6.
        /// </summary>
        public LabelSystemFont()
        {
            this.Name = Settings.Default.Label_SystemFont_Name;
            this.Size0 = Settings.Default.Label_SystemFont_Size0;
            this.Size1 = Settings.Default.Label_SystemFont_Size1;
            this.Size2 = Settings.Default.Label_SystemFont_Size2;
            this.Size3 = Settings.Default.Label_SystemFont_Size3;
            this.Size4 = Settings.Default.Label_SystemFont_Size4;
            this.Size5 = Settings.Default.Label_SystemFont_Size5;
            this.Size6 = Settings.Default.Label_SystemFont_Size6;
        }

        /// <summary>
        /// Copies through the Name setter, which builds a new Font, so the copy and the source can
        /// each be renamed or disposed without affecting the other.
        /// </summary>
        protected LabelSystemFont(LabelSystemFont source)
        {
            this.Name = source.Name;
            this.Size0 = source.Size0;
            this.Size1 = source.Size1;
            this.Size2 = source.Size2;
            this.Size3 = source.Size3;
            this.Size4 = source.Size4;
            this.Size5 = source.Size5;
            this.Size6 = source.Size6;
        }

        public LabelSystemFont Clone()
        {
            return new LabelSystemFont(this);
        }
    }

    [JsonObject]
    public class LabelSmoothFont : LabelFont
    {
        [JsonProperty("name")]
        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Starts from the smooth font name in the application settings; this font kind has no
        /// sizes to copy.
        /// </summary>
        public LabelSmoothFont()
        {
            this.Name = Settings.Default.Label_SmoothFont_Name;
        }

        protected LabelSmoothFont(LabelSmoothFont source)
        {
            this.Name = source.Name;
        }

        public LabelSmoothFont Clone()
        {
            return new LabelSmoothFont(this);
        }
    }

    [JsonObject]
    public class LabelKanjiFont : LabelFont
    {
        [JsonProperty("name")]
        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        [JsonProperty("dpi_203")]
        public LabelKanjiFontSize Dpi203 { get; set; }
        [JsonProperty("dpi_300")]
        public LabelKanjiFontSize Dpi300 { get; set; }

        /// <summary>
        /// Builds both resolution tables from settings; the family name is the only per-language
        /// input, supplied by LabelFontSettings for Japanese, Chinese and Korean.
        /// </summary>
        public LabelKanjiFont(string name)
        {
            Name = name;
            Dpi203 = new LabelKanjiFontSize(203);
            Dpi300 = new LabelKanjiFontSize(300);
        }

        protected LabelKanjiFont(LabelKanjiFont source)
        {
            Name = source.Name;
            // The size tables are cloned rather than shared, so editing the copy's sizes leaves
            // the source unchanged.
            Dpi203 = source.Dpi203.Clone();
            Dpi300 = source.Dpi300.Clone();
        }

        public LabelKanjiFont Clone()
        {
            return new LabelKanjiFont(this);
        }
    }

    /// <summary>
    /// Four sizes for a kanji font at one printer resolution, keyed in JSON by the dot heights 16,
    /// 24, 32 and 48.
    /// </summary>
    [JsonObject]
    public class LabelKanjiFontSize
    {
        [JsonProperty("size_16")]
        public decimal Size16 { get; set; }
        [JsonProperty("size_24")]
        public decimal Size24 { get; set; }
        [JsonProperty("size_32")]
        public decimal Size32 { get; set; }
        [JsonProperty("size_48")]
        public decimal Size48 { get; set; }

        public LabelKanjiFontSize(int dpi)
        {
            // Only 203 selects the 203 dpi defaults; any other value, such as 300 or 600, gets the
            // 300 dpi defaults.
            if (dpi == 203)
            {
                this.Size16 = Settings.Default.Label_KanjiFontSize_Dpi203_Dot16;
                this.Size24 = Settings.Default.Label_KanjiFontSize_Dpi203_Dot24;
                this.Size32 = Settings.Default.Label_KanjiFontSize_Dpi203_Dot32;
                this.Size48 = Settings.Default.Label_KanjiFontSize_Dpi203_Dot48;
            }
            else
            {
                this.Size16 = Settings.Default.Label_KanjiFontSize_Dpi300_Dot16;
                this.Size24 = Settings.Default.Label_KanjiFontSize_Dpi300_Dot24;
                this.Size32 = Settings.Default.Label_KanjiFontSize_Dpi300_Dot32;
                this.Size48 = Settings.Default.Label_KanjiFontSize_Dpi300_Dot48;
            }
        }

        protected LabelKanjiFontSize(LabelKanjiFontSize source)
        {
            this.Size16 = source.Size16;
            this.Size24 = source.Size24;
            this.Size32 = source.Size32;
            this.Size48 = source.Size48;
        }

        public LabelKanjiFontSize Clone()
        {
            return new LabelKanjiFontSize(this);
        }
    }

    [JsonObject]
    public class LabelTrueTypeFont : LabelFont
    {
        /// <summary>
        /// StringEnumConverter writes the enum member name instead of its numeric value, and reads
        /// it back the same way.
        /// </summary>
        [JsonProperty("id"), JsonConverter(typeof(StringEnumConverter))]
        public TrueTypeFontId Id { get; set; }
        [JsonProperty("name")]
        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// In the defaults built by LabelFontSettings, the id comes from settings and the name from
        /// resources.
        /// </summary>
        public LabelTrueTypeFont(TrueTypeFontId id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        protected LabelTrueTypeFont(LabelTrueTypeFont source)
        {
            this.Id = source.Id;
            this.Name = source.Name;
        }

        public LabelTrueTypeFont Clone()
        {
            return new LabelTrueTypeFont(this);
        }
    }

    [JsonObject]
    public class LabelDownloadFont : LabelFont
    {
        [JsonProperty("id"), JsonConverter(typeof(StringEnumConverter))]
        public DownloadFontId Id { get; set; }
        [JsonProperty("name")]
        public new string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Only the id varies between instances; every download font starts with the same family
        /// name from settings.
        /// </summary>
        public LabelDownloadFont(DownloadFontId id)
        {
            this.Id = id;
            this.Name = Settings.Default.Label_DownloadFont_Name;
        }

        protected LabelDownloadFont(LabelDownloadFont source)
        {
            this.Id = source.Id;
            this.Name = source.Name;
        }

        public LabelDownloadFont Clone()
        {
            return new LabelDownloadFont(this);
        }
    }

    /// <summary>
    /// Root of the JSON document; each property is one font group under a fixed key.
    /// </summary>
    [JsonObject]
    public class LabelFontSettings
    {
        [JsonProperty("system")]
        public LabelSystemFont SystemFont { get; set; }
        [JsonProperty("smooth")]
        public LabelSmoothFont SmoothFont { get; set; }
        [JsonProperty("japanese")]
        public LabelKanjiFont JapaneseFont { get; set; }
        [JsonProperty("chinese")]
        public LabelKanjiFont ChineseFont { get; set; }
        [JsonProperty("korean")]
        public LabelKanjiFont KoreanFont { get; set; }
        [JsonProperty("truetype")]
        public LabelTrueTypeFont[] TrueTypeFonts { get; set; }
        [JsonProperty("download")]
        public LabelDownloadFont[] DownloadFonts { get; set; }

        /// <summary>
        /// Creates exactly four TrueType and four download entries, each id taken from the numbered
        /// settings.
        /// </summary>
        public LabelFontSettings()
        {
            this.SystemFont = new LabelSystemFont();
            this.SmoothFont = new LabelSmoothFont();
            this.JapaneseFont = new LabelKanjiFont(Settings.Default.Label_JapaneseFont_Name);
            this.ChineseFont = new LabelKanjiFont(Settings.Default.Label_ChineseFont_Name);
            this.KoreanFont = new LabelKanjiFont(Settings.Default.Label_KoreanFont_Name);
            this.TrueTypeFonts = new LabelTrueTypeFont[]
            {
                new LabelTrueTypeFont(Settings.Default.Label_TrueTypeFont_Id1, Resources.Label_TrueTypeFont_Name1),
                new LabelTrueTypeFont(Settings.Default.Label_TrueTypeFont_Id2, Resources.Label_TrueTypeFont_Name2),
                new LabelTrueTypeFont(Settings.Default.Label_TrueTypeFont_Id3, Resources.Label_TrueTypeFont_Name3),
                new LabelTrueTypeFont(Settings.Default.Label_TrueTypeFont_Id4, Resources.Label_TrueTypeFont_Name4),
            };
            this.DownloadFonts = new LabelDownloadFont[]
            {
                new LabelDownloadFont(Settings.Default.Label_DownloadFont_Id1),
                new LabelDownloadFont(Settings.Default.Label_DownloadFont_Id2),
                new LabelDownloadFont(Settings.Default.Label_DownloadFont_Id3),
                new LabelDownloadFont(Settings.Default.Label_DownloadFont_Id4),
            };
        }

        /// <summary>
        /// Chaining to this() first builds the default objects and arrays; the single fonts are
        /// then replaced by clones, and the default array lengths, four each, bound the copy loops
        /// below.
        /// </summary>
        protected LabelFontSettings(LabelFontSettings source)
            : this()
        {
            this.SystemFont = source.SystemFont.Clone();
            this.SmoothFont = source.SmoothFont.Clone();
            this.JapaneseFont = source.JapaneseFont.Clone();
            this.ChineseFont = source.ChineseFont.Clone();
            this.KoreanFont = source.KoreanFont.Clone();
            // The source arrays need at least four entries each, or the indexing throws
            // IndexOutOfRangeException; entries past the fourth are not copied.
            for (var i = 0; i < this.TrueTypeFonts.Length; i++)
            {
                this.TrueTypeFonts[i] = source.TrueTypeFonts[i].Clone();
            }
            for (var i = 0; i < this.DownloadFonts.Length; i++)
            {
                this.DownloadFonts[i] = source.DownloadFonts[i].Clone();
            }
        }

        /// <summary>
        /// Returns a deep copy: every font object, size table and array is new, so the result can
        /// be edited while the source stays unchanged.
        /// </summary>
        public LabelFontSettings Clone()
        {
            return new LabelFontSettings(this);
        }
    }
}
