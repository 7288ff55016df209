/*
 * Reads and writes the program's layout documents with the .NET SOAP and binary formatters,
 * choosing the formatter from the file's extension and the configured format. GetFormatType maps a
 * path to a FileFormatType, and LoadDocumentFile and SaveDocumentFile both switch on that result;
 * Xml and Text are both handled as SOAP. While loading, every type name in the stream passes
 * through DocumentBinder, which accepts the listed assemblies and framework types and throws for
 * anything else. LoadDocumentProperties reuses the load path with the shared IsLoadPropertiesOnly
 * flag raised, copies a few values out and disposes the document. Past the argument checks,
 * failures come back as a null or false result, a message and a trace entry.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

using EvvoDex.Core.Common;

using Quadetix.LayoutUtilities.Common.Properties;

#endregion

namespace Quadetix.LayoutUtilities.Common.Documents
{
    #region Public
    /// <summary>
    /// Print Layout の保存ファイル形式をあらわすクラスです
    /// </summary>
    public static class Files
    {
        /// <summary>
        /// Document のプロパティのみを読み込む場合は true
        /// </summary>
        internal static bool IsLoadPropertiesOnly = false;

        #region プロパティ
        /// <summary>
        /// 拡張子を取得します
        /// </summary>
        public static string Extension
        {
            // Compared against an upper-cased extension that still carries its leading dot, so
            // this setting only matches when it is stored upper-case with the dot.
            get { return Settings.Default.Document_FileExtension; }
        }

        /// <summary>
        /// AutoSave ファイル作成時の拡張子
        /// </summary>
        public static string AutoSaveExtension
        {
            get { return Settings.Default.Document_FileExtension_AutoSave; }
        }

        /// <summary>
        /// <c>Document</c> の保存ファイル形式を取得します
        /// </summary>
        public static FileFormatType FormatType
        {
            get { return Settings.Default.Document_FileFormat; }
        }

        /// <summary>
        /// 携帯電話に送る拡張子1
        /// </summary>
        public static string MobileExtension1
        {
            get { return Settings.Default.Export_FileExtension; }
        }
        /// <summary>
        /// 携帯電話に送る拡張子2
        /// </summary>
        public static string MobileExtension2
        {
            get { return Settings.Default.Export_FileExtension2; }
        }
        #endregion
        /// <summary>
        /// 指定したファイルが携帯拡張子ファイルかどうかを取得します
        /// </summary>
        /// <param name="pathName">調査するファイル</param>
        /// <returns>指定したファイルが携帯拡張子ファイルかどうか</returns>
        public static bool IsMobileExtension(string pathName)
        {
            //拡張子を取得
            string ext = Path.GetExtension(pathName);
            // Path.GetExtension keeps the dot and Equals is ordinal and case-sensitive; with a
            // setting of ".ABC", the path "photo.abc" gives ".abc", then ".ABC", and matches.
            string extUpper = ext.ToUpper();
            if (extUpper.Equals(MobileExtension1) || extUpper.Equals(MobileExtension2))
                return true;

            return false;
        }
        /// <summary>
        /// 指定されたパス名から保存ファイル形式を取得します
        /// </summary>
        /// <param name="pathName">ファイル名</param>
        /// <returns>保存ファイル形式</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para><paramref name="pathName"/> が <c>null</c> または空の場合に発生します</para>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// <para><paramref name="pathName"/> が不正なパス文字を含んでいる場合、</para>
        /// <para>または拡張子がない場合に発生します</para>
        /// </exception>
        public static FileFormatType GetFormatType(string pathName)
        {
            // Null and empty paths both raise ArgumentNullException, with no parameter name.
            if (string.IsNullOrEmpty(pathName))
            {
                throw new ArgumentNullException();
            }

            // Checked before Path.GetExtension runs, so any invalid path character surfaces here
            // as a plain ArgumentException.
            char[] invalidChars = Path.GetInvalidPathChars();
            foreach (char invalidChar in invalidChars)
            {
                if (pathName.IndexOf(invalidChar) >= 0)
                {
                    throw new ArgumentException();
                }
            }

            // Path.GetExtension returns an empty string for names such as "plan" or "plan.", which
            // are rejected.
            string ext = Path.GetExtension(pathName);
            if (string.IsNullOrEmpty(ext))
            {
                throw new ArgumentException();
            }

            // With a setting of ".ABC", the path "plan.abc" becomes ".ABC" and returns the
            // configured FormatType, while "plan.txt" falls through to Text.
            string extUpper = ext.ToUpper();
            if (extUpper.Equals(Extension))
            {
                return FormatType;
            }
            else
            {
                // Every other extension maps to Text, which load and save both handle with the
                // SOAP formatter.
                return FileFormatType.Text;
            }
        }

        /// <summary>
        /// Print Layout の保存ファイルを読み込みます
        /// </summary>
        /// <param name="pathName">読み込む Print Layout のファイル名</param>
        public static Document LoadDocumentFile(string pathName)
        {
            string message = string.Empty;
            // The error message is discarded; callers only learn of failure through the null
            // result.
            return LoadDocumentFile(pathName, ref message);
        }

        /// <summary>
        /// Print Layout の保存ファイルを読み込みます
        /// </summary>
        /// <param name="pathName">読み込む Print Layout のファイル名</param>
        /// <param name="message">ロード中に発生したエラーのメッセージ</param>
        public static Document LoadDocumentFile(string pathName, ref string message)
        {
            //ファイルストリームを作成する
            FileStream fileStream = null;
            // If the file cannot be opened, fileStream stays null, message receives the exception
            // text and loading is skipped, so null is returned.
            try
            {
                fileStream =
                    new FileStream(pathName, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
            }

            Document document = null;

            if ((fileStream != null) && (fileStream.CanRead))
            {
                try
                {
                    // GetFormatType can still throw here, for example for a path without an
                    // extension; the catch below reports that as a damaged file.
                    FileFormatType formatType = GetFormatType(pathName);
                    switch (formatType)
                    {
                        case FileFormatType.Xml:
                            {
                                SoapFormatter soapFormatter = new SoapFormatter();
                                // Without the binder, the formatter would instantiate whatever
                                // types the stream names.
                                soapFormatter.Binder = new DocumentBinder();
                                document = (Document)soapFormatter.Deserialize(fileStream);
                            }
                            break;
                        case FileFormatType.Binary:
                            {
                                BinaryFormatter binaryFormatter = new BinaryFormatter();
                                binaryFormatter.Binder = new DocumentBinder();
                                document = (Document)binaryFormatter.Deserialize(fileStream);
                            }
                            break;
                        case FileFormatType.Text:
                            {
                                SoapFormatter soapFormatter = new SoapFormatter();
                                soapFormatter.Binder = new DocumentBinder();
                                document = (Document)soapFormatter.Deserialize(fileStream);
                            }
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    // PathName and Name are taken from the path actually opened, replacing
                    // whatever the stream carried.
                    if (document != null)
                    {
                        //ファイル情報を更新する
                        document.PathName = pathName;
                        document.Name = Path.GetFileName(pathName);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure after opening, including a binder rejection, yields this
                    // resource message instead of the exception text. On success, message is left
                    // as the caller passed it.
                    message = Resources.Message_DamagedFile;
                    Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                    // The document is non-null here only when the failure came after
                    // deserialization, such as while setting its names; it is disposed and null is
                    // returned.
                    if (document != null)
                    {
                        document.Dispose();
                        document = null;
                    }
                }
                finally
                {
                    // Runs on success and failure alike; the stream is closed only on this path
                    // because a null stream never reaches this block.
                    fileStream.Close();
                }
            }

            return document;
        }

        /// <summary>
        /// Print Layout の保存ファイルから、ドキュメントのプロパティだけを取得します
        /// </summary>
        /// <param name="pathName">元のファイル名</param>
        /// <param name="printer">プリンターの名前</param>
        /// <param name="driver">プリンタードライバの名前</param>
        /// <param name="paper">用紙の名前</param>
        /// <param name="description">プロジェクトの説明</param>
        /// <param name="thumbnails">ページのサムネイル</param>
        /// <returns>ドキュメントの読み込みに成功した場合は <c>true</c></returns>
        public static bool LoadDocumentProperties(
            string pathName,
            out string printer,
            out string driver,
            out string paper,
            out string description,
            out Image[] thumbnails)
        {
            // The static flag is raised only around this single load and cleared straight after,
            // so it is visible process-wide while set.
            IsLoadPropertiesOnly = true;
            Document document = LoadDocumentFile(pathName);
            IsLoadPropertiesOnly = false;
            if (document != null)
            {
                printer = document.PrinterName;
                driver = document.PrinterDriverName;
                paper = document.Paper.ProductName;
                description = document.Description;
                thumbnails = document.Thumbnails;
                // All values are copied into the out parameters before the document is disposed.
                document.Dispose();
            }
            else
            {
                printer = null;
                driver = null;
                paper = null;
                description = null;
                thumbnails = null;
            }

            // True exactly when LoadDocumentFile returned a document.
            return !(document == null);
        }

        /// <summary>
        /// Print Layout を保存します
        /// </summary>
        /// <param name="pathName">保存するファイル名</param>
        /// <param name="document">保存する Print Layout</param>
        /// <param name="createThumbnails">サムネイルを作成する場合は <c>true</c></param>
        /// <returns>ファイルの保存に成功したかどうか</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <para><paramref name="pathName"/>または<paramref name="document"/>が<c>null</c>の場合</para>
        /// </exception>
        public static bool SaveDocumentFile(string pathName, Document document, bool createThumbnails)
        {
            // These checks sit outside the try, so they reach the caller as exceptions rather than
            // as a false result.
            if (string.IsNullOrEmpty(pathName))
            {
                throw new ArgumentNullException();
            }
            if (document == null)
            {
                throw new ArgumentNullException();
            }

            bool result = true;
            try
            {
                // The format is resolved before the stream is opened, so a bad path fails before
                // FileMode.Create can truncate an existing file; the catch turns that into false.
                FileFormatType formatType = GetFormatType(pathName);
                using (FileStream fileStream =
                   new FileStream(pathName, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // Runs after the target file has been created or truncated, so an exception
                    // here leaves that file empty and returns false.
                    if (createThumbnails)
                    {
                        document.CreateThumbnails();
                    }
                    switch (formatType)
                    {
                        case FileFormatType.Xml:
                            {
                                SoapFormatter soapFormatter = new SoapFormatter();
                                // No binder is set when writing, because a SerializationBinder
                                // here only affects deserialization.
                                soapFormatter.Serialize(fileStream, document);
                            }
                            break;
                        case FileFormatType.Binary:
                            {
                                BinaryFormatter binaryFormatter = new BinaryFormatter();
                                binaryFormatter.Serialize(fileStream, document);
                            }
                            break;
                        case FileFormatType.Text:
                            {
                                SoapFormatter soapFormatter = new SoapFormatter();
                                soapFormatter.Serialize(fileStream, document);
                            }
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box is shown only when thumbnails were requested; otherwise a failed
                // save is only traced and signalled by the false result.
                if (createThumbnails)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Print Layout の保存ファイルが持つ型だけを読み込むバインダーです
        /// </summary>
        private sealed class DocumentBinder : SerializationBinder
        {
            /// <summary>
            /// Print Layout の部品を定義するアセンブリ
            /// </summary>
            private static readonly Assembly[] PartsAssemblies =
            {
                typeof(Document).Assembly, typeof(ObjectBase).Assembly, typeof(EvvoDex.Core.Parts.Frames.FrameBase).Assembly
            };

            /// <summary>
            /// Print Layout の部品が保存する Framework の型
            /// </summary>
            private static readonly Type[] FrameworkTypes =
            {
                typeof(Type), Type.GetType("System.UnitySerializationHolder"), typeof(Version),
                typeof(System.Drawing.Color), typeof(PointF), typeof(Image), typeof(Bitmap)
            };

            /// <summary>
            /// 保存ファイルが持つ型でなければ読み込みを止めます
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string name = new AssemblyName(assemblyName).Name;
                foreach (Assembly assembly in PartsAssemblies)
                {
                    if (assembly.GetName().Name == name)
                    {
                        // Returning null lets the formatter resolve the named type itself, so any
                        // type from these assemblies is accepted.
                        return null;
                    }
                }
                foreach (Type type in FrameworkTypes)
                {
                    // Framework types need both an exact full type name and a matching assembly
                    // simple name, so other types from the same framework assemblies are refused.
                    if ((type.FullName == typeName) && (type.Assembly.GetName().Name == name))
                    {
                        return null;
                    }
                }
                // Any type outside both lists aborts deserialization; LoadDocumentFile catches
                // this and reports the damaged-file message.
                throw new SerializationException(typeName);
            }
        }
    }
    #endregion
}
