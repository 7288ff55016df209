/*
 * Replaces the standard image editor's behaviour with a plain file picker. The constructor builds
 * an open-file filter from this editor's own entry plus one entry per image extender type, and
 * EditValue shows the dialog and returns the chosen file name as a string. The dialog is created
 * once per editor and reused for every edit.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// デザイナで、ImageSource型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class ImageSourceEditor :
        ImageEditor
    {
        /// <summary>
        /// ファイルを開くときに使用するコントロール
        /// </summary>
        protected OpenFileDialog openFileDialog;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public ImageSourceEditor()
        {
            // Entries are joined with "|", the OpenFileDialog filter separator, so the filter
            // lists this editor's formats followed by each extender's.
            string filter = ImageEditor.CreateFilterEntry(this);

            Type[] extenders;
            // Mono's ImageEditor does not implement GetImageExtenders; its own filter entry above
            // already lists every image type.
            try { extenders = this.GetImageExtenders(); }
            catch (NotImplementedException) { extenders = new Type[0]; }
            foreach (Type type in extenders)
            {
                // Types that do not produce an ImageEditor are skipped and add nothing to the
                // filter.
                ImageEditor editor = Activator.CreateInstance(type) as ImageEditor;
                if (editor != null)
                {
                    filter += "|";
                    filter += ImageEditor.CreateFilterEntry(editor);
                }
            }

            openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = filter;
        }

        /// <summary>
        /// 値を編集し、変更後の値を返します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">値</param>
        /// <returns>変更後の値</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // The current value's text is used as the starting folder; a null value gives an empty
            // string and leaves the folder to the dialog.
            openFileDialog.InitialDirectory = value != null ? value.ToString() : string.Empty;

            DialogResult result = openFileDialog.ShowDialog();
            // Cancelling returns the incoming value unchanged; OK returns the file name string,
            // whatever type the value had before.
            if (result == DialogResult.OK)
            {
                value = openFileDialog.FileName;
            }

            return value;
        }
    }
}
