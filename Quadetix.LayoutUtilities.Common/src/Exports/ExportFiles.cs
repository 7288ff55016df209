/*
 * Exports a layout document to an XML file and imports one back. Export runs four steps in fixed
 * order: check the document, show the driver settings dialog, ask for a target path, serialize. It
 * returns false at the first step that fails or is cancelled, and one ExportObject is passed
 * through every step so the driver choices end up in the file. Import deserializes an ExportObject
 * with XmlSerializer and writes its Document to a new temp file through Files.SaveDocumentFile. It
 * returns that temp path, or an empty string on failure. Failures are traced and shown in message
 * boxes rather than thrown; the argument checks are the exception.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Quadetix.LayoutUtilities.Common.Documents;
using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Exports
{
    /// <summary>
    /// 登録ファイルクラス
    /// </summary>
    public class ExportFiles : IExportFiles
    {
        #region 公開メソッド

        /// <summary>
        /// 登録ファイルインタフェース
        /// 登録処理
        /// </summary>
        /// <param name="unit">単位</param>
        /// <param name="document">ドキュメント</param>
        /// <returns>結果</returns>
        public bool Export(UnitType unit, Quadetix.LayoutUtilities.Common.Documents.Document document)
        {
            // ドキュメントチェック
            ExportObject obj = new ExportObject { Unit = unit, Document = document };
            // The check runs first so an unsupported document can be rejected before any dialog
            // opens. A warning the user accepts with OK still lets the export continue.
            if (!this.CheckDocument(obj))
            {
                return false;
            }

            // ドライバ設定ダイアログ
            if (!this.ShowDriverSettings(obj))
            {
                // Cancelling the driver dialog returns false; the dialog writes nothing back
                // unless OK was pressed.
                return false;
            }

            // ファイル保存ダイアログ
            string pathName = this.GetPathName(document);
            // GetPathName returns an empty string when the save dialog is cancelled.
            if (string.IsNullOrEmpty(pathName))
            {
                return false;
            }

            // ファイル保存
            if (!this.Export(pathName, obj))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// ドキュメントチェック
        /// </summary>
        /// <param name="obj">登録オブジェクト</param>
        /// <returns>結果</returns>
        protected bool CheckDocument(ExportObject obj)
        {
            bool result = true;
            try
            {
                obj.CheckDocument();
            }
            catch (NotSupportedException e)
            {
                // A NotSupportedException is a soft failure: OK on the warning continues the
                // export, Cancel stops it. This catch must come before the general one.
                Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
                DialogResult dr = MessageBox.Show(
                    Properties.Resources.Message_ExportNotSupport,
                    Application.ProductName,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
                result = dr == DialogResult.OK;
            }
            catch (Exception e)
            {
                // Any other exception from the check stops the export after its message is shown.
                Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
                MessageBox.Show(e.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ドライバ設定ダイアログ
        /// </summary>
        /// <param name="obj">登録オブジェクト</param>
        /// <returns>結果</returns>
        protected bool ShowDriverSettings(ExportObject obj)
        {
            DriverSettings settings = new DriverSettings(obj);
            // Disposed explicitly after ShowDialog because a form shown modally is not disposed
            // when it closes.
            DialogResult dr = settings.ShowDialog();
            settings.Dispose();
            return dr == DialogResult.OK;
        }

        /// <summary>
        /// ファイル保存ダイアログ
        /// </summary>
        /// <param name="document">ドキュメント</param>
        /// <returns>結果</returns>
        protected string GetPathName(Document document)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Properties.Resources.DialogFileExportTitle;
            sfd.Filter = Properties.Resources.DialogFileExportFilter;
            // Replace removes every dot in the setting, not only the leading one.
            sfd.DefaultExt = Properties.Settings.Default.Export_FileExtension.Replace(".", ""); // 拡張子は格納時にドットを付加（SaveDialog.DefaultExtだとドットを付加できない）
            sfd.AddExtension = true;
            string ret = document.PathName;
            // When the document already has a file on disk, the dialog opens in that folder with
            // the name minus its extension. AddExtension then puts DefaultExt back on when the
            // user confirms.
            if (File.Exists(ret)) // 既存ファイルを更新する場合
            {
                sfd.InitialDirectory = Path.GetDirectoryName(ret);
                sfd.FileName = Path.GetFileNameWithoutExtension(ret);
            }
            else // 新規にファイルを指定する場合
            {
                // A new document starts in the editor's configured folder, named after the
                // document.
                sfd.InitialDirectory = UserSettings.Editor.InitialDirectory;
                sfd.FileName = document.Name; // 拡張子抜きで
            }
            // Cleared so a cancelled dialog yields an empty string, which Export treats as
            // cancellation.
            ret = string.Empty;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ret = sfd.FileName;
            }
            sfd.Dispose();
            return ret;
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <param name="pathName">フルパス</param>
        /// <param name="obj">登録オブジェクト</param>
        /// <returns>結果</returns>
        protected bool Export(string pathName, ExportObject obj)
        {
            // 　引数チェック
            if (string.IsNullOrEmpty(pathName))
            {
                // Both null and empty paths throw, and the exception carries no parameter name.
                // The same applies to a null obj.
                throw new ArgumentNullException();
            }
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            bool result = true;
            try
            {
                // XmlTextWriter creates or overwrites the file at pathName in UTF-8; the using
                // block closes it even when serialization throws.
                using (XmlTextWriter xtw = new XmlTextWriter(pathName, System.Text.Encoding.UTF8))
                {
                    xtw.Formatting = Formatting.Indented;
                    // The root from ExportObject.Root must match the one in LoadExportObject, or
                    // files written here cannot be read back.
                    XmlSerializer xs = new XmlSerializer(typeof(ExportObject), ExportObject.Root);
                    xs.Serialize(xtw, obj);
                }
            }
            catch (Exception e)
            {
                // Write errors are shown and traced, and reported as false rather than thrown.
                MessageBox.Show(e.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ファイル取込ダイアログ
        /// </summary>
        /// <returns>選択されたファイルのフルパス</returns>
        public string GetImportFile()
        {
            // ファイル取込ダイアログ
            string pathName = string.Empty;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = Properties.Resources.DialogFileImportTitle;
                // The import dialog reuses the export filter, so it offers the same file types
                // that Export writes.
                ofd.Filter = Properties.Resources.DialogFileExportFilter;
                ofd.DefaultExt = Properties.Settings.Default.Export_FileExtension.Replace(".", ""); // 拡張子は格納時にドットを付加（SaveDialog.DefaultExtだとドットを付加できない）
                ofd.InitialDirectory = UserSettings.Editor.InitialDirectory;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    pathName = ofd.FileName;
                }
            }
            return pathName;
        }

        /// <summary>
        /// 取込処理
        /// </summary>
        /// <param name="pathName">フルパス</param>
        /// <returns>取込完了したファイルフルパス</returns>
        public string Import(string pathName)
        {
            string fromPathName = pathName;
            string ret = string.Empty;
            // A null or empty path throws from LoadExportObject before its try block, so that
            // exception reaches the caller of Import. Read or parse errors come back as null
            // instead.
            ExportObject obj = LoadExportObject(fromPathName);
            if (obj != null && obj.Document != null)
            {
                // GetTempFileName creates an empty file. It is deleted if saving fails; on success
                // the caller receives the path and owns the file.
                string toPathName = Path.GetTempFileName();
                if (Files.SaveDocumentFile(toPathName, obj.Document, false))
                {
                    ret = toPathName;
                }
                else
                {
                    File.Delete(toPathName);
                }
                // The deserialized document is disposed whether or not the save succeeded; only
                // the temp file path leaves this method.
                obj.Document.Dispose();
                obj.Document = null;
            }
            else
            {
                // A file that does not deserialize, or that has no Document, is reported as
                // damaged and gives an empty string.
                MessageBox.Show(
                    Properties.Resources.Message_DamagedFile,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            return ret;
        }

        /// <summary>
        /// ドキュメント読込処理
        /// </summary>
        /// <remarks>カルチャーに影響受けないXmlSerializerを使用する</remarks>
        /// <param name="pathName">フルパス</param>
        /// <returns>ドキュメント、取得に失敗した場合はnullを返す</returns>
        protected virtual ExportObject LoadExportObject(string pathName)
        {
            if (string.IsNullOrEmpty(pathName))
            {
                // Thrown outside the try block below, so it is not traced but reaches the caller.
                throw new System.ArgumentNullException();
            }
            ExportObject obj = null;
            try
            {
                using (StreamReader sr = new StreamReader(pathName, Encoding.UTF8))
                {
                    // Uses the same root as Export so the two stay symmetric. Any exception while
                    // reading is traced and the method returns null.
                    XmlSerializer xs = new XmlSerializer(typeof(ExportObject), ExportObject.Root);
                    obj = (ExportObject)xs.Deserialize(sr);
                }
            }
            catch (Exception e)
            {
                Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
            }
            return obj;
        }

        #endregion

    }

}
