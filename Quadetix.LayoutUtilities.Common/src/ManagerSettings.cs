/*
 * Holds the manager window's layout state (window state and bounds, five splitter distances,
 * toolbar and status bar visibility) plus a key-to-path bookmark map, and saves it as a SOAP file
 * in the user's app data folder. Load reads that file through the serialization constructor and
 * returns a fresh default instance on any failure. Save writes the file through GetObjectData and
 * reports failure as false. Both sides look up every value by name and tag the stream with
 * CurrentVersion, so the names written in GetObjectData must match the names read back. Clone
 * makes an independent copy that has its own bookmark dictionary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Quadetix.LayoutUtilities.Common;
using EvvoDex.Core.Common;
using EvvoDex.Library.Controls;
using Permissions = System.Security.Permissions;
using Properties = Quadetix.LayoutUtilities.Common.Properties;

namespace Quadetix.LayoutUtilities.Common
{
    [Serializable]
    public class ManagerSettings : ObjectBase
    {
        #region public

        #region 変数

        /// <summary>
        /// These defaults also apply to a deserialized instance, because field initializers run
        /// before the serialization constructor body and stay in place when the stored version is
        /// below 1.0.
        /// </summary>
        public FormWindowState WindowState = FormWindowState.Normal;
        public Rectangle WindowBounds = Rectangle.Empty;

        public int SplitterDistance1 = 0;
        public int SplitterDistance2 = 0;
        public int SplitterDistance3 = 0;
        public int SplitterDistance4 = 0;
        public int SplitterDistance5 = 0;

        public bool ToolbarVisible = Properties.Settings.Default.Manager_Toolbar_Visible;
        public bool StatusBarVisible = Properties.Settings.Default.Manager_StatusBar_Visible;

        /// <summary>
        /// Readonly, so the map is never replaced; the copy and serialization constructors fill
        /// this same instance.
        /// </summary>
        private readonly Dictionary<string, string> _bookmarkPaths = new Dictionary<string, string>();

        #endregion

        #region プロパティ

        public Dictionary<string, string> BookmarkPaths
        {
            get { return _bookmarkPaths; }
        }

        public static int BookmarkPathsMaximum
        {
            get { return Properties.Settings.Default.BookmarkPaths_Maximum; }
        }

        #endregion

        #region メソッド

        public ManagerSettings()
        {
        }

        /// <summary>
        /// Copies each value into a new instance; the bookmark map is cleared and refilled entry by
        /// entry, so the copy does not share the source's dictionary.
        /// </summary>
        protected ManagerSettings(ManagerSettings source)
            : base(source)
        {
            WindowState = source.WindowState;
            WindowBounds = source.WindowBounds;

            SplitterDistance1 = source.SplitterDistance1;
            SplitterDistance2 = source.SplitterDistance2;
            SplitterDistance3 = source.SplitterDistance3;
            SplitterDistance4 = source.SplitterDistance4;
            SplitterDistance5 = source.SplitterDistance5;

            ToolbarVisible = source.ToolbarVisible;
            StatusBarVisible = source.StatusBarVisible;

            BookmarkPaths.Clear();

            foreach (var bookmarkPath in source.BookmarkPaths)
            {
                BookmarkPaths.Add(bookmarkPath.Key, bookmarkPath.Value);
            }
        }

        /// <summary>
        /// Virtual, so a derived class can return a copy of its own type.
        /// </summary>
        public virtual ManagerSettings Clone()
        {
            return new ManagerSettings(this);
        }

        #endregion

        #endregion

        #region private

        #region プロパティ

        /// <summary>
        /// Always 1.0; it is written with every save and compared against on load.
        /// </summary>
        public Version CurrentVersion
        {
            get { return new Version(1, 0); }
        }

        #endregion

        #region メソッド

        protected ManagerSettings(SerializationInfo info,
            StreamingContext context)
        {
            var version = (Version)info.GetValue("ManagerSettings_Version", typeof(Version));

            // An older stored version skips every read, which leaves the initializer defaults in
            // place.
            if (version >= new Version(1, 0))
            {
                WindowState = (FormWindowState)info.GetValue("WindowState", typeof(FormWindowState));
                WindowBounds = (Rectangle)info.GetValue("WindowBounds", typeof(Rectangle));

                SplitterDistance1 = (int)info.GetValue("SplitterDistance1", typeof(int));
                SplitterDistance2 = (int)info.GetValue("SplitterDistance2", typeof(int));
                SplitterDistance3 = (int)info.GetValue("SplitterDistance3", typeof(int));
                SplitterDistance4 = (int)info.GetValue("SplitterDistance4", typeof(int));
                SplitterDistance5 = (int)info.GetValue("SplitterDistance5", typeof(int));

                ToolbarVisible = (bool)info.GetValue("ToolbarVisible", typeof(bool));
                StatusBarVisible = (bool)info.GetValue("StatusBarVisible", typeof(bool));

                var keys = (string[])info.GetValue("BookmarkPathKeys", typeof(string[]));
                var values = (string[])info.GetValue("BookmarkPathValues", typeof(string[]));

                // Keys and values are stored as parallel arrays, and pairing stops at the shorter
                // one, so with 3 keys and 2 values only the first 2 pairs are restored. A repeated
                // key makes Add throw, which Load turns into defaults.
                var count = Math.Min(keys.Length, values.Length);

                for (var index = 0; index < count; index++)
                {
                    BookmarkPaths.Add(keys[index], values[index]);
                }
            }
        }

        [Permissions.SecurityPermissionAttribute
            (Permissions.SecurityAction.LinkDemand,
                Flags = Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            info.AddValue("ManagerSettings_Version", CurrentVersion);

            info.AddValue("WindowState", WindowState);
            info.AddValue("WindowBounds", WindowBounds);

            info.AddValue("SplitterDistance1", SplitterDistance1);
            info.AddValue("SplitterDistance2", SplitterDistance2);
            info.AddValue("SplitterDistance3", SplitterDistance3);
            info.AddValue("SplitterDistance4", SplitterDistance4);
            info.AddValue("SplitterDistance5", SplitterDistance5);

            info.AddValue("ToolbarVisible", ToolbarVisible);
            info.AddValue("StatusBarVisible", StatusBarVisible);

            // Dictionary enumerates Keys and Values in the same order, so index i of both arrays
            // forms one pair, which the serialization constructor relies on.
            var keys = new string[BookmarkPaths.Keys.Count];
            BookmarkPaths.Keys.CopyTo(keys, 0);
            info.AddValue("BookmarkPathKeys", keys);

            var values = new string[BookmarkPaths.Values.Count];
            BookmarkPaths.Values.CopyTo(values, 0);
            info.AddValue("BookmarkPathValues", values);
        }

        /// <summary>
        /// Joins the user app-data folder and the configured file name with the platform separator;
        /// the folder is not created here.
        /// </summary>
        protected static string SettingsPathName
        {
            get
            {
                var path = Folder.UserAppDataPath;

                path += Path.DirectorySeparatorChar;
                path += Properties.Settings.Default.ManagerSettings_FileName;

                return path;
            }
        }

        public static ManagerSettings Load()
        {
            ManagerSettings instance = null;
            var path = SettingsPathName;

            // A missing file goes straight to the default instance.
            if (File.Exists(path))
            {
                try
                {
                    using (var stream = new FileStream(path,
                        FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                        instance = (ManagerSettings)formatter.Deserialize(stream);
                    }
                }
                catch (Exception ex)
                {
                    // Any read, format or cast failure is logged as a warning and discarded, so
                    // the caller still receives a usable default instance instead of a
                    // deserialization exception.
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                    instance = null;
                }
            }

            if (instance == null)
            {
                instance = new ManagerSettings();
            }

            return instance;
        }

        public bool Save()
        {
            var succeeded = true;
            var path = SettingsPathName;

            try
            {
                // FileMode.Create truncates any existing file, and FileShare.None blocks other
                // opens while writing.
                using (var stream = new FileStream(path,
                    FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    var formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                    formatter.Serialize(stream, this);
                }
            }
            catch (Exception ex)
            {
                Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                succeeded = false;
            }

            return succeeded;
        }

        /// <summary>
        /// Adds the pair only when keyName is not already present and returns whether it did so; an
        /// existing key keeps its old path. For example, with {"A": "p1"}, adding ("A", "p2")
        /// returns false and "p1" stays. A null key passes the scan and then makes Add throw.
        /// </summary>
        public bool AddBookmarkPaths(string keyName, string pathName)
        {
            var folderPaths = _bookmarkPaths;

            // 指定されたキーがない場合は追加する
            var isAdd = true;

            foreach (var path in folderPaths)
            {
                if (path.Key.Equals(keyName))
                {
                    isAdd = false;
                    break;
                }
            }

            if (isAdd)
            {
                // キーが存在しないときは、追加する。
                folderPaths.Add(keyName, pathName);
            }

            return isAdd;
        }

        #endregion

        #endregion
    }
}
