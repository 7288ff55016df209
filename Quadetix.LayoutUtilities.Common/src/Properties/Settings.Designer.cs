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

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".TXT")]
        public string LabelExport_FileExtension
        {
            get
            {
                return ((string)(this["LabelExport_FileExtension"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LabelPrinterSettings.json")]
        public string LabelPrinterSettings_FileName
        {
            get
            {
                return ((string)(this["LabelPrinterSettings_FileName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Droid Sans Fallback")]
        public string Label_ChineseFont_Name
        {
            get
            {
                return ((string)(this["Label_ChineseFont_Name"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_BackupSpeed
        {
            get
            {
                return ((int)(this["Label_Command_BackupSpeed"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_DoubleHeat
        {
            get
            {
                return ((int)(this["Label_Command_DoubleHeat"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_FeedSpeed
        {
            get
            {
                return ((int)(this["Label_Command_FeedSpeed"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_HorizontalOffset
        {
            get
            {
                return ((int)(this["Label_Command_HorizontalOffset"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Label_Command_IsPrintMedia
        {
            get
            {
                return ((bool)(this["Label_Command_IsPrintMedia"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Label_Command_IsPrintOffset
        {
            get
            {
                return ((bool)(this["Label_Command_IsPrintOffset"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_LabelSensor
        {
            get
            {
                return ((int)(this["Label_Command_LabelSensor"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Label_Command_MediaHandling
        {
            get
            {
                return ((int)(this["Label_Command_MediaHandling"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("999")]
        public int Label_Command_Offset_Maximum
        {
            get
            {
                return ((int)(this["Label_Command_Offset_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-999")]
        public int Label_Command_Offset_Minimum
        {
            get
            {
                return ((int)(this["Label_Command_Offset_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_PrintDarkness
        {
            get
            {
                return ((int)(this["Label_Command_PrintDarkness"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_PrintMethod
        {
            get
            {
                return ((int)(this["Label_Command_PrintMethod"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_PrintSpeed
        {
            get
            {
                return ((int)(this["Label_Command_PrintSpeed"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Label_Command_Quantity
        {
            get
            {
                return ((int)(this["Label_Command_Quantity"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9999")]
        public int Label_Command_Quantity_Maximum
        {
            get
            {
                return ((int)(this["Label_Command_Quantity_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Label_Command_Quantity_Minimum
        {
            get
            {
                return ((int)(this["Label_Command_Quantity_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_SensorLocation
        {
            get
            {
                return ((int)(this["Label_Command_SensorLocation"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("99")]
        public int Label_Command_SlewSpeed
        {
            get
            {
                return ((int)(this["Label_Command_SlewSpeed"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StartOffset_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StartOffset_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("394")]
        public int Label_Command_StartOffset_Inch_Maximum
        {
            get
            {
                return ((int)(this["Label_Command_StartOffset_Inch_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-394")]
        public int Label_Command_StartOffset_Inch_Minimum
        {
            get
            {
                return ((int)(this["Label_Command_StartOffset_Inch_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StartOffset_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StartOffset_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int Label_Command_StartOffset_Mm_Maximum
        {
            get
            {
                return ((int)(this["Label_Command_StartOffset_Mm_Maximum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1000")]
        public int Label_Command_StartOffset_Mm_Minimum
        {
            get
            {
                return ((int)(this["Label_Command_StartOffset_Mm_Minimum"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_CutPause_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_CutPause_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_CutPause_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_CutPause_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Cut_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Cut_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Cut_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Cut_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Dispenses_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Dispenses_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Dispenses_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Dispenses_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_None_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_None_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_None_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_None_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Pause_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Pause_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Pause_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Pause_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_PeelOff_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_PeelOff_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_PeelOff_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_PeelOff_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Rewind_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Rewind_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_Rewind_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_Rewind_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_TearOff_Inch
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_TearOff_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_StopOffset_TearOff_Mm
        {
            get
            {
                return ((int)(this["Label_Command_StopOffset_TearOff_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Command_VerticalOffset
        {
            get
            {
                return ((int)(this["Label_Command_VerticalOffset"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int Label_DecimalPlaces_Inch
        {
            get
            {
                return ((int)(this["Label_DecimalPlaces_Inch"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int Label_DecimalPlaces_Mm
        {
            get
            {
                return ((int)(this["Label_DecimalPlaces_Mm"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64")]
        public int Label_Description_MaxLength
        {
            get
            {
                return ((int)(this["Label_Description_MaxLength"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S50")]
        public global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId Label_DownloadFont_Id1
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId)(this["Label_DownloadFont_Id1"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S51")]
        public global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId Label_DownloadFont_Id2
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId)(this["Label_DownloadFont_Id2"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S52")]
        public global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId Label_DownloadFont_Id3
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId)(this["Label_DownloadFont_Id3"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S53")]
        public global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId Label_DownloadFont_Id4
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.DownloadFontId)(this["Label_DownloadFont_Id4"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DejaVu Sans")]
        public string Label_DownloadFont_Name
        {
            get
            {
                return ((string)(this["Label_DownloadFont_Name"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Droid Sans Fallback")]
        public string Label_JapaneseFont_Name
        {
            get
            {
                return ((string)(this["Label_JapaneseFont_Name"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int Label_KanjiFontSize_Dpi203_Dot16
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi203_Dot16"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int Label_KanjiFontSize_Dpi203_Dot24
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi203_Dot24"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int Label_KanjiFontSize_Dpi203_Dot32
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi203_Dot32"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48")]
        public int Label_KanjiFontSize_Dpi203_Dot48
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi203_Dot48"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int Label_KanjiFontSize_Dpi300_Dot16
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi300_Dot16"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public int Label_KanjiFontSize_Dpi300_Dot24
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi300_Dot24"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("47")]
        public int Label_KanjiFontSize_Dpi300_Dot32
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi300_Dot32"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("71")]
        public int Label_KanjiFontSize_Dpi300_Dot48
        {
            get
            {
                return ((int)(this["Label_KanjiFontSize_Dpi300_Dot48"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Droid Sans Fallback")]
        public string Label_KoreanFont_Name
        {
            get
            {
                return ((string)(this["Label_KoreanFont_Name"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int Label_Merge_InputDevice
        {
            get
            {
                return ((int)(this["Label_Merge_InputDevice"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Label_Merge_PrintType
        {
            get
            {
                return ((int)(this["Label_Merge_PrintType"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DejaVu Sans")]
        public string Label_SmoothFont_Name
        {
            get
            {
                return ((string)(this["Label_SmoothFont_Name"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DejaVu Sans Mono")]
        public string Label_SystemFont_Name
        {
            get
            {
                return ((string)(this["Label_SystemFont_Name"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int Label_SystemFont_Size0
        {
            get
            {
                return ((int)(this["Label_SystemFont_Size0"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int Label_SystemFont_Size1
        {
            get
            {
                return ((int)(this["Label_SystemFont_Size1"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int Label_SystemFont_Size2
        {
            get
            {
                return ((int)(this["Label_SystemFont_Size2"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int Label_SystemFont_Size3
        {
            get
            {
                return ((int)(this["Label_SystemFont_Size3"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int Label_SystemFont_Size4
        {
            get
            {
                return ((int)(this["Label_SystemFont_Size4"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int Label_SystemFont_Size5
        {
            get
            {
                return ((int)(this["Label_SystemFont_Size5"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("48")]
        public int Label_SystemFont_Size6
        {
            get
            {
                return ((int)(this["Label_SystemFont_Size6"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S24")]
        public global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId Label_TrueTypeFont_Id1
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId)(this["Label_TrueTypeFont_Id1"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S25")]
        public global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId Label_TrueTypeFont_Id2
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId)(this["Label_TrueTypeFont_Id2"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S26")]
        public global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId Label_TrueTypeFont_Id3
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId)(this["Label_TrueTypeFont_Id3"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("S27")]
        public global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId Label_TrueTypeFont_Id4
        {
            get
            {
                return ((global::Quadetix.LayoutUtilities.Common.Exports.TrueTypeFontId)(this["Label_TrueTypeFont_Id4"]));
            }
        }
    }
}
