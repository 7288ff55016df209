/*
 * Builds per-user folder paths under the roaming application-data folder and the personal
 * documents folder. Each path nests a company-level folder and then an application-level folder,
 * and both names come from the library's application settings. The two path getters create any
 * missing level on every read, so a caller always gets a path to an existing directory. The three
 * name getters forward the settings values, and the path getters reuse them.
 */
using System;
using System.IO;


using Quadetix.LayoutUtilities.Common.Properties;


namespace Quadetix.LayoutUtilities.Common
{
    /// <summary>
    /// フォルダ名の管理クラス
    /// </summary>
    public class Folder
    {
        /// <summary>
        /// 会社名
        /// </summary>
        public static string CompanyName
        {
            get
            {
                // The value is read from settings on each call, so changing this setting changes
                // the first level of both UserAppDataPath and UserDocumentPath.
                return (Quadetix.LayoutUtilities.Common.Properties.Settings.Default.FolderName_Company);
            }
        }

        /// <summary>
        /// AppDataフォルダ名
        /// </summary>
        public static string AppDataFolderName
        {
            get
            {
                return (Quadetix.LayoutUtilities.Common.Properties.Settings.Default.FolderName_AppData);
            }
        }

        /// <summary>
        /// Documentフォルダ名
        /// </summary>
        public static string DocumentFolderName
        {
            get
            {
                return (Quadetix.LayoutUtilities.Common.Properties.Settings.Default.FolderName_Document);
            }
        }

        /// <summary>
        /// UserAppDataフォルダ
        /// </summary>
        public static string UserAppDataPath
        {
            get
            {
                // Starts from the current user's roaming application-data folder, so the result
                // differs per user. For example, with a company setting of CompanyFolder and an
                // app-data setting of AppFolder, the result is that folder plus
                // \CompanyFolder\AppFolder.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                path += System.IO.Path.DirectorySeparatorChar;
                path += CompanyName;
                // The existence check and creation run on every read of this property, so each
                // access touches the file system. A creation failure, such as missing permissions,
                // surfaces as an exception to whoever read the property.
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }

                // The second level is appended only after the company level is known to exist.
                path += System.IO.Path.DirectorySeparatorChar;
                path += AppDataFolderName;
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                // The returned path has no trailing separator, so callers must add one before
                // appending a file name.
                return(path);
            }
        }
                 
        /// <summary>
        /// UserDocumentフォルダ
        /// </summary>
        public static string UserDocumentPath
        {
            get
            {
                // Personal is the user's documents folder, so unlike UserAppDataPath this tree is
                // visible in the user's own documents.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                path += System.IO.Path.DirectorySeparatorChar;
                path += CompanyName;
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }

                path += System.IO.Path.DirectorySeparatorChar;
                path += DocumentFolderName;
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                return (path);
            }
        }
    }
}
