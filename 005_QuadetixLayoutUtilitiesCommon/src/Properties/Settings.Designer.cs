namespace Quadetix.LayoutUtilities.Common.Properties
{


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CONTOSO Layout Utilities Document")]
        public string Document_FileHeader
        {
            get
            {
                return ((string)(this["Document_FileHeader"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SoapXml")]
        public global::EvvoDex.Core.Common.FileFormatType Document_FileFormat
        {
            get
            {
                return ((global::EvvoDex.Core.Common.FileFormatType)(this["Document_FileFormat"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".CLF")]
        public string Document_FileExtension
        {
            get
            {
                return ((string)(this["Document_FileExtension"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Aquamarine")]
        public global::EvvoDex.Core.Common.Color ElementHost_Stroke
        {
            get
            {
                return ((global::EvvoDex.Core.Common.Color)(this["ElementHost_Stroke"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public double StrokeWidth_In_Default
        {
            get
            {
                return ((double)(this["StrokeWidth_In_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double StrokeWidth_In_Maximum
        {
            get
            {
                return ((double)(this["StrokeWidth_In_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0001")]
        public double StrokeWidth_In_Minimum
        {
            get
            {
                return ((double)(this["StrokeWidth_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public double StrokeWidth_Mm_Default
        {
            get
            {
                return ((double)(this["StrokeWidth_Mm_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public double StrokeWidth_Mm_Maximum
        {
            get
            {
                return ((double)(this["StrokeWidth_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public double StrokeWidth_Mm_Minimum
        {
            get
            {
                return ((double)(this["StrokeWidth_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int DecimalPlaces_In
        {
            get
            {
                return ((int)(this["DecimalPlaces_In"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DecimalPlaces_Mm
        {
            get
            {
                return ((int)(this["DecimalPlaces_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("in.")]
        public string DisplayUnit_In
        {
            get
            {
                return ((string)(this["DisplayUnit_In"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mm")]
        public string DisplayUnit_Mm
        {
            get
            {
                return ((string)(this["DisplayUnit_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Editor.exe")]
        public string FileName_Editor
        {
            get
            {
                return ((string)(this["FileName_Editor"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Manager.exe")]
        public string FileName_Manager
        {
            get
            {
                return ((string)(this["FileName_Manager"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Millimeter")]
        public global::EvvoDex.Core.Common.UnitType OutputUnit
        {
            get
            {
                return ((global::EvvoDex.Core.Common.UnitType)(this["OutputUnit"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CONTOSO")]
        public string FolderName_Company
        {
            get
            {
                return ((string)(this["FolderName_Company"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Layout Utilities")]
        public string FolderName_AppData
        {
            get
            {
                return ((string)(this["FolderName_AppData"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LayoutData")]
        public string FolderName_Document
        {
            get
            {
                return ((string)(this["FolderName_Document"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int RecentFiles_Maximum
        {
            get
            {
                return ((int)(this["RecentFiles_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int UndoTimes_Maximum
        {
            get
            {
                return ((int)(this["UndoTimes_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Editor_ToolMain_Visible
        {
            get
            {
                return ((bool)(this["Editor_ToolMain_Visible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Editor_ToolLayout_Visible
        {
            get
            {
                return ((bool)(this["Editor_ToolLayout_Visible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Editor_ToolImport_Visible
        {
            get
            {
                return ((bool)(this["Editor_ToolImport_Visible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Editor_StatusBar_Visible
        {
            get
            {
                return ((bool)(this["Editor_StatusBar_Visible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Manager_Toolbar_Visible
        {
            get
            {
                return ((bool)(this["Manager_Toolbar_Visible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Manager_StatusBar_Visible
        {
            get
            {
                return ((bool)(this["Manager_StatusBar_Visible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int BookmarkPaths_Maximum
        {
            get
            {
                return ((int)(this["BookmarkPaths_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("EditorSettings.xml")]
        public string EditorSettings_FileName
        {
            get
            {
                return ((string)(this["EditorSettings_FileName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ManagerSettings.xml")]
        public string ManagerSettings_FileName
        {
            get
            {
                return ((string)(this["ManagerSettings_FileName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GridVisible
        {
            get
            {
                return ((bool)(this["GridVisible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GridAdsorption
        {
            get
            {
                return ((bool)(this["GridAdsorption"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dot")]
        public global::EvvoDex.Library.Controls.GridStyles GridStyle
        {
            get
            {
                return ((global::EvvoDex.Library.Controls.GridStyles)(this["GridStyle"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightGray")]
        public global::EvvoDex.Core.Common.Color GridColor
        {
            get
            {
                return ((global::EvvoDex.Core.Common.Color)(this["GridColor"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double GridInterval
        {
            get
            {
                return ((double)(this["GridInterval"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3.9371")]
        public double GridInterval_In_Maximum
        {
            get
            {
                return ((double)(this["GridInterval_In_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.03937")]
        public double GridInterval_In_Minimum
        {
            get
            {
                return ((double)(this["GridInterval_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double GridInterval_Mm_Maximum
        {
            get
            {
                return ((double)(this["GridInterval_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double GridInterval_Mm_Minimum
        {
            get
            {
                return ((double)(this["GridInterval_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GuideVisible
        {
            get
            {
                return ((bool)(this["GuideVisible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GuideAdsorption
        {
            get
            {
                return ((bool)(this["GuideAdsorption"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Solid")]
        public global::EvvoDex.Core.Common.DashStyle GuideStyle
        {
            get
            {
                return ((global::EvvoDex.Core.Common.DashStyle)(this["GuideStyle"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::EvvoDex.Core.Common.Color GuideColor
        {
            get
            {
                return ((global::EvvoDex.Core.Common.Color)(this["GuideColor"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int GuideBars_Maximum
        {
            get
            {
                return ((int)(this["GuideBars_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoSaveEnabled
        {
            get
            {
                return ((bool)(this["AutoSaveEnabled"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:10:00")]
        public global::System.TimeSpan AutoSaveSpan
        {
            get
            {
                return ((global::System.TimeSpan)(this["AutoSaveSpan"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RulerVisible
        {
            get
            {
                return ((bool)(this["RulerVisible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrintAreaVisible
        {
            get
            {
                return ((bool)(this["PrintAreaVisible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool InformationDialogVisible
        {
            get
            {
                return ((bool)(this["InformationDialogVisible"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int ThumbnailSize_Maximum
        {
            get
            {
                return ((int)(this["ThumbnailSize_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0001")]
        public double PageSize_In_Minimum
        {
            get
            {
                return ((double)(this["PageSize_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public double PageSize_Mm_Minimum
        {
            get
            {
                return ((double)(this["PageSize_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".autosave")]
        public string Document_FileExtension_AutoSave
        {
            get
            {
                return ((string)(this["Document_FileExtension_AutoSave"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double CharacterSpacing_In_Maximum
        {
            get
            {
                return ((double)(this["CharacterSpacing_In_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double CharacterSpacing_In_Minimum
        {
            get
            {
                return ((double)(this["CharacterSpacing_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25.4")]
        public double CharacterSpacing_Mm_Maximum
        {
            get
            {
                return ((double)(this["CharacterSpacing_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-25.4")]
        public double CharacterSpacing_Mm_Minimum
        {
            get
            {
                return ((double)(this["CharacterSpacing_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double LineSpacing_In_Maximum
        {
            get
            {
                return ((double)(this["LineSpacing_In_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double LineSpacing_In_Minimum
        {
            get
            {
                return ((double)(this["LineSpacing_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25.4")]
        public double LineSpacing_Mm_Maximum
        {
            get
            {
                return ((double)(this["LineSpacing_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-25.4")]
        public double LineSpacing_Mm_Minimum
        {
            get
            {
                return ((double)(this["LineSpacing_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0788")]
        public double CellPitch_In_Maximum
        {
            get
            {
                return ((double)(this["CellPitch_In_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0004")]
        public double CellPitch_In_Minimum
        {
            get
            {
                return ((double)(this["CellPitch_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public double CellPitch_Mm_Maximum
        {
            get
            {
                return ((double)(this["CellPitch_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public double CellPitch_Mm_Minimum
        {
            get
            {
                return ((double)(this["CellPitch_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("39.3701")]
        public double BarHeight_In_Maximum
        {
            get
            {
                return ((double)(this["BarHeight_In_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0394")]
        public double BarHeight_In_Minimum
        {
            get
            {
                return ((double)(this["BarHeight_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public double BarHeight_Mm_Maximum
        {
            get
            {
                return ((double)(this["BarHeight_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double BarHeight_Mm_Minimum
        {
            get
            {
                return ((double)(this["BarHeight_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GRPDK_Enabled
        {
            get
            {
                return ((bool)(this["GRPDK_Enabled"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public uint PrinterFont_Width_Maximum
        {
            get
            {
                return ((uint)(this["PrinterFont_Width_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public uint PrinterFont_Width_Minimum
        {
            get
            {
                return ((uint)(this["PrinterFont_Width_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public uint PrinterFont_Height_Maximum
        {
            get
            {
                return ((uint)(this["PrinterFont_Height_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public uint PrinterFont_Height_Minimum
        {
            get
            {
                return ((uint)(this["PrinterFont_Height_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".CLFX")]
        public string Export_FileExtension
        {
            get
            {
                return ((string)(this["Export_FileExtension"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Quadetix.LayoutUtilities.Common.dll")]
        public string Editor_Export_Module
        {
            get
            {
                return ((string)(this["Editor_Export_Module"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50.8")]
        public decimal Driver_PaperFeed_Mm_Maximum
        {
            get
            {
                return ((decimal)(this["Driver_PaperFeed_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Driver_PaperFeed_Mm_Minimum
        {
            get
            {
                return ((decimal)(this["Driver_PaperFeed_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public decimal Driver_PaperFeed_In_Maximum
        {
            get
            {
                return ((decimal)(this["Driver_PaperFeed_In_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Driver_PaperFeed_In_Minimum
        {
            get
            {
                return ((decimal)(this["Driver_PaperFeed_In_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public decimal Driver_PulseWidth_Maximum
        {
            get
            {
                return ((decimal)(this["Driver_PulseWidth_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal Driver_PulseWidth_Minimum
        {
            get
            {
                return ((decimal)(this["Driver_PulseWidth_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public decimal Driver_Buzzer_Maximum
        {
            get
            {
                return ((decimal)(this["Driver_Buzzer_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Driver_Buzzer_Minimum
        {
            get
            {
                return ((decimal)(this["Driver_Buzzer_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12.7")]
        public decimal Driver_PaperFeed_Mm_Default
        {
            get
            {
                return ((decimal)(this["Driver_PaperFeed_Mm_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public decimal Driver_PaperFeed_In_Default
        {
            get
            {
                return ((decimal)(this["Driver_PaperFeed_In_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal Driver_PulseWidth_Default
        {
            get
            {
                return ((decimal)(this["Driver_PulseWidth_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Driver_Buzzer_Default
        {
            get
            {
                return ((decimal)(this["Driver_Buzzer_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Dither")]
        public global::Quadetix.LayoutUtilities.Common.Exports.Halftone Driver_Halftone_Default
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.Halftone)(this["Driver_Halftone_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal Paper")]
        public global::Quadetix.LayoutUtilities.Common.Exports.PaperMedia Driver_PaperMedia_Default
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.PaperMedia)(this["Driver_PaperMedia_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Partial Cut")]
        public global::Quadetix.LayoutUtilities.Common.Exports.CutterMode Driver_CutterMode_Normal_Default
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.CutterMode)(this["Driver_CutterMode_Normal_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Never")]
        public global::Quadetix.LayoutUtilities.Common.Exports.DrawerOpen Driver_DrawerOpen_Default
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.DrawerOpen)(this["Driver_DrawerOpen_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public global::Quadetix.LayoutUtilities.Common.Exports.LogoPrinting Driver_LogoPrinting_Default
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.LogoPrinting)(this["Driver_LogoPrinting_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("No Cut")]
        public global::Quadetix.LayoutUtilities.Common.Exports.CutterMode Driver_CutterMode_Label_Default
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.CutterMode)(this["Driver_CutterMode_Label_Default"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int Driver_DecimalPlaces_Mm
        {
            get
            {
                return ((int)(this["Driver_DecimalPlaces_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int Driver_DecimalPlaces_In
        {
            get
            {
                return ((int)(this["Driver_DecimalPlaces_In"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public decimal PrinterFont_Size_Maximum
        {
            get
            {
                return ((decimal)(this["PrinterFont_Size_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal PrinterFont_Size_Minimum
        {
            get
            {
                return ((decimal)(this["PrinterFont_Size_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".XML")]
        public string Export_FileExtension2
        {
            get
            {
                return ((string)(this["Export_FileExtension2"]));
            }
        }
    }
}
