/*
 * Holds the editor's persisted user preferences and exposes them through static accessors on
 * UserSettings. EditorSettings starts each field from application settings or resource defaults,
 * and Load and Save read and write it as a SOAP file in the user application data folder; a
 * missing or unreadable file yields a default instance instead of an error. Its custom
 * serialization stores a version number and reads later keys only when the stored version is high
 * enough, so older files leave newer fields at their defaults. The editing unit is kept in two
 * fields, so a unit change becomes live only after the settings are saved and loaded again, and
 * the grid interval is converted to the saved unit as it is written. UserSettings.Editor and
 * Manager stay null until their Load methods run, while Label loads itself on first access.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using EvvoDex.Core.Common;
using EvvoDex.Library.Controls;
using System.Drawing;
using System.Windows.Forms;
using Quadetix.LayoutUtilities.Common.Properties;
using System.Drawing.Design;
using System.ComponentModel;
using Color = EvvoDex.Core.Common.Color;

namespace Quadetix.LayoutUtilities.Common
{
    /// <summary>
    /// ユーザー設定情報
    /// </summary>
    public class UserSettings
    {
        #region パブリックメンバ

        #region プロパティ:エディタ設定

        /// <summary>
        /// Every setting member is static, so no instance is needed to reach any setting.
        /// </summary>
        public UserSettings() { }

        /// <summary>
        /// Shared across the process and null until LoadEditorSettings runs; PropertyConverter
        /// dereferences it on every unit lookup.
        /// </summary>
        private static EditorSettings _editorSettings;
        /// <summary>
        /// エディタ設定
        /// </summary>
        public static EditorSettings Editor
        {
            // All callers get the same instance, so field changes made through it are what a later
            // Save on that instance writes.
            get { return _editorSettings; }
        }

        #endregion

        #region メソッド:エディタ設定情報の読込

        /// <summary>
        /// エディタ設定情報の読込
        /// </summary>
        /// <seealso cref="EditorSettings.Load"/>
        public static void LoadEditorSettings()
        {
            // Replaces the shared instance. EditorSettings.Load never returns null, so after this
            // call Editor is always set, falling back to defaults when the file is missing or
            // unreadable.
            _editorSettings = EditorSettings.Load();
        }

        #endregion

        #region プロパティ:ラベルプリンター設定

        private static Exports.LabelPrinterSettings _labelSettings;
        /// <summary>
        /// ラベルプリンター設定（最初の参照で既定のファイルから読み込みます）
        /// </summary>
        public static Exports.LabelPrinterSettings Label
        {
            get
            {
                // The first access loads and caches the object, and later accesses return the
                // cached one. If Load ever returned null, the next access would simply try again.
                if (_labelSettings == null) { _labelSettings = Exports.LabelPrinterSettings.Load(null); }
                return _labelSettings;
            }
        }

        #endregion

        #region プロパティ:管理設定

        /// <summary>
        /// Null until LoadManagerSettings runs; unlike Label there is no lazy load, so reading
        /// Manager before that returns null.
        /// </summary>
        private static ManagerSettings _managerSettings;

        public static ManagerSettings Manager
        {
            get { return _managerSettings; }
        }

        #endregion

        #region メソッド:管理設定情報の読込

        /// <summary>
        /// 管理設定情報の読込
        /// </summary>
        /// <seealso cref="ManagerSettings.Load()"/>
        public static void LoadManagerSettings()
        {
            // Replaces any previous instance, so references taken earlier from Manager keep
            // pointing at the old object.
            _managerSettings = ManagerSettings.Load();
        }

        #endregion

        #endregion
    }

    #region エディタ

    /// <summary>
    /// エディタ設定情報
    /// </summary>
    [Serializable]
    public class EditorSettings : ObjectBase
    {
        #region パブリックメンバ

        /// <summary>
        /// ウィンドウの表示状態
        /// </summary>
        public FormWindowState WindowState = FormWindowState.Normal;

        /// <summary>
        /// ウィンドウの位置
        /// </summary>
        public Rectangle WindowBounds = Rectangle.Empty;

        /// <summary>
        /// スプリッタの位置
        /// </summary>
        public int SplitterDistance = 0;
       
        /// <summary>
        /// ツールメニューの表示状態
        /// </summary>
        public bool ToolbarMainVisible = Settings.Default.Editor_ToolMain_Visible;

        /// <summary>
        /// レイアウトメニューの表示状態
        /// </summary>
        public bool ToolbarLayoutVisible = Settings.Default.Editor_ToolLayout_Visible;

        /// <summary>
        /// インポートメニューの表示状態
        /// </summary>
        public bool ToolbarImportVisible = Settings.Default.Editor_ToolImport_Visible;

        /// <summary>
        /// ステータスの表示状態
        /// </summary>
        public bool StatusBarVisible = Settings.Default.Editor_StatusBar_Visible;
        /// <summary>
        /// 編集単位
        /// </summary>
        protected UnitType _editingUnit = Settings.Default.OutputUnit;
        /// <summary>
        /// 編集単位(保存用)
        /// </summary>
        protected UnitType _editingUnitSave = Settings.Default.OutputUnit;

        /// <summary>
        /// 単位型から表示単位の文字列へ変換する
        /// </summary>
        /// <param name="unit">単位型</param>
        /// <returns>表示単位の文字列</returns>
        public static string GetDisplayUnit(UnitType unit)
        {
            // Any unit other than Inch, including Millimeter and any unknown value, maps to the
            // millimetre label.
            string strDisplayUnit = (unit == UnitType.Inch) ? Settings.Default.DisplayUnit_In : Settings.Default.DisplayUnit_Mm;

            return strDisplayUnit;
        }

        /// <summary>
        /// 表示単位の文字列から単位型へ変換する
        /// </summary>
        /// <param name="displayUnit">表示単位の文字列</param>
        /// <returns>単位型</returns>
        public static UnitType GetUnitType(String displayUnit)
        {
            // Millimeter is the fallback. Only an exact, case-sensitive match of the inch label
            // selects Inch, so an unrecognised string silently gives millimetres, and a null
            // argument throws NullReferenceException.
            UnitType result = UnitType.Millimeter;

            if (displayUnit.Equals(Settings.Default.DisplayUnit_In))
            {
                result = UnitType.Inch;
            }

            return result;
        }

        /// <summary>
        /// 編集単位
        /// </summary>
        public UnitType EditingUnit
        {
            // Returns the unit fixed when this instance was constructed, cloned or deserialized;
            // values passed to the setter do not show up here.
            get { return _editingUnit; }
            set
            {
                // Only millimetres and inches are accepted, and the choice goes to
                // _editingUnitSave, which GetObjectData writes. For example, with millimetres
                // live, setting Inch leaves the getter at Millimeter, Save writes Inch, and the
                // next Load makes both fields Inch.
                switch (value)
                {
                    case UnitType.Millimeter:
                    case UnitType.Inch:
                        _editingUnitSave = value;
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// デフォルト状態の用紙の情報
        /// </summary>
        public static Paper DefaultPaper
        {
            get
            {
                // A new Paper is built on every read, so callers can change the result without
                // affecting later reads; it describes an 83 by 297 millimetre sheet.
                Paper paper = new Paper();

                paper.ID = 1;
                paper.GroupName = "QUADETIX";
                paper.CompanyName = "QUADETIX";
                paper.ProductName = "A4 length 83 x 297mm";
                paper.Unit = UnitType.Millimeter;
                paper.Width = 83;
                paper.Height = 297;

                return paper;
            }
        }

        /// <summary>
        /// 新規作成用紙の情報
        /// </summary>
        public Paper FileNewPaper
        {
            // Both directions clone, so neither the returned Paper nor the one passed in shares
            // state with the stored copy; assigning null throws NullReferenceException when Clone
            // is called on it.
            get { return _fileNewPaper.Clone(); }
            set { _fileNewPaper = value.Clone(); }
        }

        /// <summary>
        /// 新規作成用紙の情報
        /// </summary>
        protected Paper _fileNewPaper = DefaultPaper;
        /// <summary>
        /// エディタファイルのディレクトリ
        /// </summary>
        public string InitialDirectory = Folder.UserDocumentPath;

        /// <summary>
        /// 最近使用したテンプレートファイル
        /// </summary>
        public List<string> RecentFiles
        {
            get
            {
                // Returns the live list rather than a copy, so changes made by callers alter what
                // Save writes; AddRecentFiles is the path that applies the ordering,
                // de-duplication and length rules.
                return _recentFiles;
            }
        }
        /// <summary>
        /// 最近使用したテンプレートファイル
        /// </summary>
        private List<string> _recentFiles = new List<string>();

        /// <summary>
        /// 最近使用したテンプレートファイルの最大数
        /// </summary>
        public static int RecentFilesMaximum
        {
            get
            {
                // This limit and the other static limits below are read from application settings
                // on each access; GetObjectData never writes them, so they are not part of the
                // user's saved file.
                return Settings.Default.RecentFiles_Maximum;
            }
        }

        /// <summary>
        /// 操作を元に戻す可能な回数
        /// </summary>
        public static int UndoTimesMaximum
        {
            get
            {
                return Settings.Default.UndoTimes_Maximum;
            }
        }

        #region グリッド/オブジェクト
        /// <summary>
        /// グリッドの表示/非表示状態
        /// </summary>
        public bool GridVisible = Settings.Default.GridVisible;

        /// <summary>
        /// グリッドに吸着
        /// </summary>
        public bool GridAdsorption = Settings.Default.GridAdsorption;

        /// <summary>
        /// グリッドのスタイル
        /// </summary>
        public GridStyles GridStyle = Settings.Default.GridStyle;

        /// <summary>
        /// グリッドの色
        /// </summary>
        public Color GridColor = Settings.Default.GridColor;

        /// <summary>
        /// グリッドの間隔
        /// </summary>
        public double GridInterval = Settings.Default.GridInterval;
        
        /// <summary>
        /// グリッド間隔(単位：ミリ)最小
        /// </summary>
        public static double GridIntervalMmMinimum
        {
            get
            {
                // The millimetre and inch limit pairs are both always available; nothing here
                // selects one pair by the current editing unit.
                return Settings.Default.GridInterval_Mm_Minimum;
            }

        }
        /// <summary>
        /// グリッド間隔(単位：ミリ)最大
        /// </summary>
        public static double GridIntervalMmMaximum
        {
            get
            {
                return Settings.Default.GridInterval_Mm_Maximum;
            }
        }
        /// <summary>
        /// グリッド間隔(単位：インチ)最小
        /// </summary>
        public static double GridIntervalInMinimum
        {
            get
            {
                return Settings.Default.GridInterval_In_Minimum;
            }

        }
        /// <summary>
        /// グリッド間隔(単位：インチ)最大
        /// </summary>
        public static double GridIntervalInMaximum
        {
            get
            {
                return Settings.Default.GridInterval_In_Maximum;
            }
        }
       
        /// <summary>
        /// ガイドの表示/非表示状態
        /// </summary>
        public bool GuideVisible = Settings.Default.GuideVisible;
        /// <summary>
        /// ガイドに吸着
        /// </summary>
        public bool GuideAdsorption = Settings.Default.GuideAdsorption;
        /// <summary>
        /// ガイドバーの線スタイル
        /// </summary>
        public DashStyle GuideStyle = Settings.Default.GuideStyle;

        /// <summary>
        /// ガイドバーの色
        /// </summary>
        public Color GuideColor = Settings.Default.GuideColor;

        /// <summary>
        /// ガイドバーの最大数
        /// </summary>
        public static int GuideBarsMaximum
        {
            get
            {
                return Settings.Default.GuideBars_Maximum;
            }
        }
        #endregion
        /// <summary>
        /// 自動保存
        /// </summary>
        public bool AutoSaveEnabled = Settings.Default.AutoSaveEnabled;
        /// <summary>
        /// 自動保存間隔
        /// </summary>
        public TimeSpan AutoSaveSpan = Settings.Default.AutoSaveSpan;
        /// <summary>
        /// 自動保存パス
        /// </summary>
        public string AutoSavePath = Folder.UserDocumentPath;
        /// <summary>
        /// 定規表示
        ///　※use for GridRuler
        /// </summary>
        public bool RulerVisible = Settings.Default.RulerVisible;
        /// <summary>
        /// 印刷可能領域表示/非表示状態
        /// </summary>
        public bool PrintAreaVisible = Settings.Default.PrintAreaVisible;
        /// <summary>
        /// 標準フォント
        /// </summary>
        public Font DefaultFont = SystemFonts.MenuFont;
        /// <summary>
        /// エディタウィンドウのサムネイルサイズ
        /// </summary>
        public static int ThumbnailMaxSize
        {
            get
            {
                return Settings.Default.ThumbnailSize_Maximum;
            }
        }
        /// <summary>
        /// 情報ダイアログの表示/非表示状態
        /// </summary>
        public bool InformationDialogVisible =
            Settings.Default.InformationDialogVisible;

        /// <summary>
        /// プリンターフォント有効状態
        /// ※User has answered that item to have, if there is no Ver1.1 serialized data.
        /// </summary>
        public bool PrinterFontEnable = false;
        /// <summary>
        /// プリンター印刷で使用するフォント
        /// </summary>
        public Font PrinterFont = new Font(Resources.PrinterFont_Name, 8);
        /// <summary>
        /// プリンター印刷で使用するフォントがフォントサイズリストボックスへ設定するサイズ
        /// 三段階指定で最小単位はpt
        /// ※Array set [max][middle][min]
        /// </summary>
        public decimal[] PrinterFontSize = new decimal[3]{
            decimal.Parse(Resources.PrinterFont_SizeA),
            decimal.Parse(Resources.PrinterFont_SizeB),
            decimal.Parse(Resources.PrinterFont_SizeC) };

        /// <summary>
        /// プリンター印刷で使用するフォントサイズの最小値
        /// </summary>
        public static decimal PrinterFontSizeMinimum
        {
            get
            {
                return Settings.Default.PrinterFont_Size_Minimum;
            }
        }
        /// <summary>
        /// プリンター印刷で使用するフォントサイズの最大値
        /// </summary>
        public static decimal PrinterFontSizeMaximum
        {
            get
            {
                return Settings.Default.PrinterFont_Size_Maximum;
            }
        }
        #endregion

        #region ICloneable 実装

        /// <summary>
        /// 既定値で新しいインスタンスを初期化します。
        /// </summary>
        public EditorSettings()
        {
        }

        /// <summary>
        /// このインスタンスの複製を作成します。
        /// </summary>
        /// <param name="source">クローンの作成元となるインスタンス。</param>
        protected EditorSettings(EditorSettings source) : base(source)
        {
            // Copies every serialized field plus both unit fields. The fonts and the new-file
            // paper are cloned, so the copy can be changed or disposed without touching those
            // objects in the source.
            WindowState = source.WindowState;
            WindowBounds = source.WindowBounds;
            SplitterDistance = source.SplitterDistance;
            ToolbarMainVisible = source.ToolbarMainVisible;
            ToolbarLayoutVisible = source.ToolbarLayoutVisible;
            ToolbarImportVisible = source.ToolbarImportVisible;
            StatusBarVisible = source.StatusBarVisible;
            // Both unit fields are copied, so a pending unit change set through EditingUnit
            // carries over to the clone.
            _editingUnit = source._editingUnit;
            _editingUnitSave = source._editingUnitSave;
            _fileNewPaper = source.FileNewPaper.Clone();
            InitialDirectory = source.InitialDirectory;
            // The list was created by the field initializer, so the clone gets its own list
            // holding the same path strings in the same order.
            RecentFiles.Clear();
            RecentFiles.AddRange(source.RecentFiles);
            GridVisible = source.GridVisible;
            GridAdsorption = source.GridAdsorption;
            GridStyle = source.GridStyle;
            GridColor = source.GridColor;
            GridInterval = source.GridInterval;
            GuideVisible = source.GuideVisible;
            GuideAdsorption=source.GuideAdsorption;
            GuideStyle = source.GuideStyle;
            GuideColor = source.GuideColor;
            AutoSaveEnabled = source.AutoSaveEnabled;
            AutoSaveSpan = source.AutoSaveSpan;
            AutoSavePath = source.AutoSavePath;
            RulerVisible = source.RulerVisible;
            PrintAreaVisible = source.PrintAreaVisible;
            DefaultFont = (Font)source.DefaultFont.Clone();
            InformationDialogVisible = source.InformationDialogVisible;
            PrinterFontEnable = source.PrinterFontEnable;
            PrinterFont = (Font)source.PrinterFont.Clone();
            PrinterFontSize = source.PrinterFontSize;
        }

        /// <summary>
        /// このインスタンスの複製を作成します。
        /// </summary>
        /// <returns>このインスタンスの複製。</returns>
        public virtual new EditorSettings Clone()
        {
            // Because this is declared with new rather than override, calls made through an
            // ObjectBase reference bind to the base Clone, not to this one.
            return new EditorSettings(this);
        }
        #endregion

        #region ISerializable 実装



        /// <summary>
        /// Field initializers still run before this body, so any key that a given version does not
        /// read keeps its default. For example, data written as 1.1 leaves PrinterFontEnable false
        /// and PrinterFont at the resource font.
        /// </summary>
        protected EditorSettings(SerializationInfo info, StreamingContext context)
        {
            // A missing version entry makes GetValue throw SerializationException; Load catches it
            // and returns a default instance instead.
            Version version = (Version)info.GetValue("EditorSettings_Version", typeof(Version));

            #region Ver1.0
            
            // Data older than 1.0 reads nothing here, and every field keeps its initializer value.
            if (version >= new Version(1, 0))
            {
                WindowState = (FormWindowState)info.GetValue("WindowState", typeof(FormWindowState));
                WindowBounds = (Rectangle)info.GetValue("WindowBounds", typeof(Rectangle));
                SplitterDistance = (int)info.GetValue("SplitterDistance", typeof(int));
                ToolbarMainVisible = (bool)info.GetValue("ToolbarMainVisible", typeof(bool));
                ToolbarLayoutVisible = (bool)info.GetValue("ToolbarLayoutVisible", typeof(bool));
                ToolbarImportVisible = (bool)info.GetValue("ToolbarImportVisible", typeof(bool));
                StatusBarVisible = (bool)info.GetValue("StatusBarVisible", typeof(bool));
                // Both unit fields get the stored unit, so right after loading no unit change is
                // pending.
                _editingUnit = _editingUnitSave = (UnitType)info.GetValue("EditingUnit", typeof(UnitType));
                _fileNewPaper = (Paper)info.GetValue("FileNewPaper", typeof(Paper));
                InitialDirectory = (string)info.GetValue("InitialDirectory", typeof(string));
                RecentFiles.Clear();
                // The list contents are replaced with the stored paths in their stored order.
                RecentFiles.AddRange((string[])info.GetValue("RecentFiles", typeof(string[])));
                GridVisible = (bool)info.GetValue("GridVisible", typeof(bool));
                GridAdsorption = (bool)info.GetValue("GridAdsorption", typeof(bool));
                GridStyle = (GridStyles)info.GetValue("GridStyle", typeof(GridStyles));
                GridColor = (Color)info.GetValue("GridColor", typeof(Color));
                // GetObjectData converts the interval to the saved unit before writing it, so the
                // value read here belongs to the EditingUnit read above.
                GridInterval = (double)info.GetValue("GridInterval", typeof(double));
                GuideVisible = (bool)info.GetValue("GuideVisible", typeof(bool));
                GuideStyle = (DashStyle)info.GetValue("GuideStyle", typeof(DashStyle));
                GuideColor = (Color)info.GetValue("GuideColor", typeof(Color));
                AutoSaveEnabled = (bool)info.GetValue("AutoSaveEnabled", typeof(bool));
                AutoSaveSpan = (TimeSpan)info.GetValue("AutoSaveSpan", typeof(TimeSpan));
                AutoSavePath = (string)info.GetValue("AutoSavePath", typeof(string));
                RulerVisible = (bool)info.GetValue("RulerVisible", typeof(bool));
                PrintAreaVisible = (bool)info.GetValue("PrintAreaVisible", typeof(bool));
                DefaultFont = (Font)info.GetValue("DefaultFont", typeof(Font));
                InformationDialogVisible = (bool)info.GetValue("InformationDialogVisible", typeof(bool));
            }
            #endregion
          
            #region Ver1.1
            
            if (version >= new Version(1, 1))
            {
                // GuideAdsorption exists only from 1.1 onward, so 1.0 data leaves it at the
                // application-settings default.
                GuideAdsorption = (bool)info.GetValue("GuideAdsorption", typeof(bool));
            }
            
            #endregion
            
            #region Ver1.2
            
            if (version >= new Version(1, 2))
            {
                PrinterFontEnable = (bool)info.GetValue("PrinterFontEnable", typeof(bool));
                // The key read here must match the key written in GetObjectData character for
                // character ("PrinerFont"). Renaming only one side makes GetValue throw, and every
                // 1.2 file then falls back to defaults in Load.
                PrinterFont = (Font)info.GetValue("PrinerFont", typeof(Font));
                PrinterFontSize = (decimal[])info.GetValue("PrinterFontSize", typeof(decimal[]));
            }
            
            #endregion
        }

        /// <summary>
        /// ObjectBaseオブジェクトをシリアル化して SerializationInfo に渡します。
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // CurrentVersion is always written, so a newly added key needs a higher version number
            // and a matching version-guarded block in the deserialization constructor.
            info.AddValue("EditorSettings_Version", CurrentVersion);
            info.AddValue("WindowState", WindowState);
            info.AddValue("WindowBounds", WindowBounds);
            info.AddValue("SplitterDistance", SplitterDistance);
            info.AddValue("ToolbarMainVisible", ToolbarMainVisible);
            info.AddValue("ToolbarLayoutVisible", ToolbarLayoutVisible);
            info.AddValue("ToolbarImportVisible", ToolbarImportVisible);
            info.AddValue("StatusBarVisible", StatusBarVisible);
            // The pending unit is written, not the live one, which is how a change made through
            // EditingUnit takes effect on the next load.
            info.AddValue("EditingUnit", _editingUnitSave);
            info.AddValue("FileNewPaper", _fileNewPaper);
            info.AddValue("InitialDirectory", InitialDirectory);
            info.AddValue("RecentFiles", RecentFiles.ToArray());
            info.AddValue("GridVisible", GridVisible);
            info.AddValue("GridAdsorption", GridAdsorption);
            info.AddValue("GridStyle", GridStyle);
            info.AddValue("GridColor", GridColor);
            // GridInterval is held in the live unit. It is passed to UnitTypeConverter.ToValue
            // with the saved unit first and the live unit second, the order ToDisplayUnit uses for
            // target and source, so the stored number matches the stored unit; with no pending
            // change the two units are equal.
            info.AddValue("GridInterval",
                          UnitTypeConverter.ToValue(_editingUnitSave,
                                                    _editingUnit, GridInterval));
            info.AddValue("GuideVisible", GuideVisible);
            info.AddValue("GuideAdsorption", GuideAdsorption);
            info.AddValue("GuideStyle", GuideStyle);
            info.AddValue("GuideColor", GuideColor);
            info.AddValue("AutoSaveEnabled", AutoSaveEnabled);
            info.AddValue("AutoSaveSpan", AutoSaveSpan);
            info.AddValue("AutoSavePath", AutoSavePath);
            info.AddValue("RulerVisible", RulerVisible);
            info.AddValue("PrintAreaVisible", PrintAreaVisible);
            info.AddValue("DefaultFont", DefaultFont);
            info.AddValue("InformationDialogVisible", InformationDialogVisible);
            info.AddValue("PrinterFontEnable", PrinterFontEnable);
            info.AddValue("PrinerFont", PrinterFont);
            info.AddValue("PrinterFontSize", PrinterFontSize);
        }

        /// <summary>
        /// シリアル化データのバージョン
        /// </summary>
        public System.Version CurrentVersion
        {
            // A new Version is returned on each access; the constructor compares versions by
            // value, so identity does not matter.
            get { return new Version(1, 2); }
        }
        #endregion

        #region ファイル

        /// <summary>
        /// 設定情報ファイルのパス名
        /// </summary>
        protected static string SettingsPathName
        {
            get
            {
                // The file sits directly under the user application data folder with a name from
                // application settings; neither Load nor Save creates that folder.
                string result =
                    Folder.UserAppDataPath +
                    Path.DirectorySeparatorChar +
                    Settings.Default.EditorSettings_FileName;

                return result;
            }
        }

        /// <summary>
        /// 設定情報ファイルを読み込みます。
        /// </summary>
        /// <returns>読み込んだ情報。</returns>
        public static EditorSettings Load()
        {
            EditorSettings result = null;
            string pathName = SettingsPathName;

            // A missing file skips reading entirely. Any read error, including bad or mismatched
            // SOAP data, is traced and then handled the same way as a missing file.
            if (File.Exists(pathName) == true)
            {
                try
                {
                    using (FileStream stream = new FileStream(pathName,
                                                              FileMode.Open,
                                                              FileAccess.Read,
                                                              FileShare.Read))
                    {
                        // For this type, SoapFormatter rebuilds the object through the protected
                        // (SerializationInfo, StreamingContext) constructor, which reads the
                        // fields written by GetObjectData.
                        SoapFormatter formatter = new SoapFormatter();
                        result = (EditorSettings)formatter.Deserialize(stream);
                    }
                }
                catch (Exception ex)
                {
                    // この例外は致命的ではないので、トレース出力のみ行い無視する。
                    Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                    // Clearing the result here sends a failed read into the default-instance
                    // branch below.
                    result = null;
                }
            }
            // 設定ファイルが無い場合は、新たに生成する。
            if (result == null)
            {
                // The defaults come from the field initializers, which read application settings
                // and resources.
                result = new EditorSettings();
            }

            return result;
        }

        /// <summary>
        /// 設定情報ファイルを保存します。
        /// </summary>
        /// <returns>保存に成功した場合は true、それ以外は false。</returns>
        public Boolean Save()
        {
            Boolean result = true;
            string pathName = SettingsPathName;

            try
            {
                // FileMode.Create truncates an existing file, and FileShare.None keeps other
                // handles from opening it while writing. A missing folder or an access error
                // throws here and is caught below.
                using (FileStream stream = new FileStream(pathName,
                                                          FileMode.Create,
                                                          FileAccess.Write,
                                                          FileShare.None))
                {
                    SoapFormatter formatter = new SoapFormatter();
                    formatter.Serialize(stream, this);
                }
            }
            catch (Exception ex)
            {
                // この例外は致命的ではないので、トレース出力のみ行い無視する。
                Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                // Callers learn of the failure only through the false return; the exception itself
                // goes only to the trace.
                result = false;
            }

            return result;
        }

        #endregion

        #region メソッド:RecentFiles操作

        /// <summary>
        /// 最近使用したテンプレートファイルリストにパスを加える
        /// </summary>
        /// <param name="pathName"></param>
        public void AddRecentFiles(string pathName)
        {
            List<string> recentFiles = _recentFiles;
            Boolean exists = false;

            // 重複チェック
            foreach (string file in recentFiles)
            {
                // The comparison is exact and case-sensitive, so "A.xml" and "a.xml" stay as
                // separate entries.
                if (file.Equals(pathName))
                {
                    exists = true;
                    break;
                }
            }
            // 重複有り
            if (exists == true)
            {
                // Removing before inserting moves an existing path to the front instead of
                // duplicating it. For example, adding a to [b, a, c] gives [a, b, c].
                recentFiles.Remove(pathName);
            }
            // 最新を最前面に設定する。
            recentFiles.Insert(0, pathName);
            // 最大数

            int max = RecentFilesMaximum;

            // 実際に登録した数が最大数以上の場合は存在チェック。
            if (recentFiles.Count > max)
            {
                // 最近使用したファイルが存在チェック。
                this.ExistsRecentFiles();
            }
            // 実際に登録した数が最大数以上の場合は削除。
            for (int i = recentFiles.Count - 1; recentFiles.Count > max; i--)
            {
                // Missing files are pruned only when the list exceeds the limit, then the list is
                // trimmed from the end. With a limit of 3, [d, a, b, c] with b missing becomes [d,
                // a, c] and nothing is trimmed; if all four exist, c is removed. Because i steps
                // down as the list shrinks, each pass removes the current last element.
                recentFiles.RemoveAt(i);
            }
        }

        /// <summary>
        /// 最近使用したファイルを存在チェック
        /// </summary>
        public void ExistsRecentFiles()
        {
            // Entries are filtered into a separate list because the list being enumerated cannot
            // be modified inside the foreach.
            List<string> recentFiles = _recentFiles;
            List<string> validFiles = new List<string>();

            foreach (string file in recentFiles)
            {
                // Each path is checked on disk, so this costs one file-system query per entry.
                if (File.Exists(file))
                {
                    validFiles.Add(file);
                }
            }

            // The shared list is rebuilt only when something was dropped, and the surviving
            // entries keep their relative order.
            if (validFiles.Count != recentFiles.Count)
            {
                _recentFiles.Clear();
                _recentFiles.AddRange(validFiles);
            }
        }

        #endregion
    }
    #endregion
}
