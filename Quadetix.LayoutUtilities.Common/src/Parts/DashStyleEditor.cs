/*
 * Provides drop-down property-grid editors for dash style, line cap and line join values. Each
 * editor owns one list box filled with choices, and the grid's edit service shows it until an item
 * is picked. EditValue stores the edit service in a field, preselects the incoming value when it
 * is a defined constant, blocks in DropDownControl, clears the field and returns whatever the list
 * box then holds. The selection handler reads that same field to close the drop-down, so it
 * depends on EditValue having set it first. The three cap editors reuse LineCapEditor and differ
 * only in the cap position given to their list box before it is filled.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using EvvoDex.Core.Common;
using EvvoDex.Library.Controls;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// デザイナで、DashStyle型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class DashStyleEditor :
        System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// DashStyleエディタに使用するコントロール
        /// </summary>
        protected DashStyleListBox listBox;
        /// <summary>
        /// Set at the start of each EditValue call and cleared once the drop-down has closed; the
        /// selection handler uses it to end the drop-down.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public DashStyleEditor()
        {
            // One list box is created per editor instance and reused for every edit, so its
            // selection carries over between edits unless EditValue overwrites it.
            this.listBox = new DashStyleListBox();

            this.listBox.Dock = DockStyle.Fill;
            // Picking an item ends the drop-down at once rather than leaving it open until focus
            // moves elsewhere.
            this.listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);

            this.listBox.SetDefaultItems();

            // Sized after SetDefaultItems, so the preferred height is measured with the full list
            // present and the drop-down is tall enough to show it.
            this.listBox.Height = this.listBox.PreferredHeight;
        }

        /// <summary>
        /// 項目が選択されたときのイベント
        /// </summary>
        protected void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Makes the blocked DropDownControl call in EditValue return, after which EditValue
            // reads the new selection from the list box.
            edSvc.CloseDropDown();
        }

        /// <summary>
        /// ドロップダウンUIを提供する必要があることを示します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>UITypeEditorEditStyle</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Tells the property grid to show an arrow button that opens the list box rather than
            // a modal dialog.
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// 値を編集し、変更後の値を返します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">値</param>
        /// <returns>変更後の値</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // When the provider offers no edit service, the whole edit is skipped and the incoming
            // value is returned untouched.
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc != null)
            {
                try
                {
                    // IsDefined accepts either a constant name as a string or a number of the
                    // enum's underlying type; null or a value of another type makes it throw, and
                    // the catch then clears the selection. An undefined number such as 99 leaves
                    // the previous selection in place.
                    if (Enum.IsDefined(typeof(DashStyle), value))
                    {
                        // Parsing the text form covers both accepted inputs: a name parses by name
                        // and a boxed number parses by its digits.
                        this.listBox.Value = (DashStyle)Enum.Parse(typeof(DashStyle), value.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // The failure is traced as a warning and the selection cleared, so the
                    // exception does not reach the property grid and the drop-down still opens.
                    Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                    listBox.SelectedItem = null;
                }

                // Blocks until CloseDropDown is called by the selection handler or the grid closes
                // the drop-down itself.
                edSvc.DropDownControl(this.listBox);
                // Cleared once the drop-down has closed so the field does not keep the service
                // between edits.
                edSvc = null;

                // Read after closing, so the result is whatever the list box holds now: the picked
                // item, or the preselected value when the user closed without picking.
                value = this.listBox.Value;
            }

            return value;
        }
    }

    /// <summary>
    /// デザイナで、LineCap型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class LineCapEditor :
        System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// LineCapエディタに使用するコントロール
        /// </summary>
        protected LineCapListBox listBox;
        /// <summary>
        /// Same role as in DashStyleEditor: held only while an EditValue call is running.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public LineCapEditor()
        {
            // Unlike the other two editors, this constructor neither fills nor sizes the list; the
            // subclasses below do both after choosing a cap position.
            this.listBox = new LineCapListBox();

            this.listBox.Dock = DockStyle.Fill;
            this.listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
        }

        /// <summary>
        /// 項目が選択されたときのイベント
        /// </summary>
        protected void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ends the blocked DropDownControl call in EditValue as soon as a cap is picked.
            edSvc.CloseDropDown();
        }

        /// <summary>
        /// ドロップダウンUIを提供する必要があることを示します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>UITypeEditorEditStyle</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// 値を編集し、変更後の値を返します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">値</param>
        /// <returns>変更後の値</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Same steps as DashStyleEditor.EditValue with LineCap as the enum type: preselect
            // when defined, block in DropDownControl, then return the list box's value.
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc != null)
            {
                try
                {
                    if (Enum.IsDefined(typeof(LineCap), value))
                    {
                        this.listBox.Value = (LineCap)Enum.Parse(typeof(LineCap), value.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                    listBox.SelectedItem = null;
                }

                edSvc.DropDownControl(this.listBox);
                edSvc = null;

                value = this.listBox.Value;
            }

            return value;
        }
    }

    /// <summary>
    /// デザイナで、Dashに使用するLineCap型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class DashCapEditor :
        LineCapEditor
    {
        /// <summary>
        /// The base constructor has already created and docked the list box, so it can be
        /// configured here; the position is set before SetDefaultItems, and the height is taken
        /// last from the filled list.
        /// </summary>
        public DashCapEditor()
        {
            this.listBox.LineCapPosition = LineCapPosition.Dash;
            this.listBox.SetDefaultItems();

            this.listBox.Height = this.listBox.PreferredHeight;
        }
    }

    /// <summary>
    /// デザイナで、StartCapに使用するLineCap型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class StartCapEditor :
        LineCapEditor
    {
        /// <summary>
        /// Same order as DashCapEditor: position, then items, then height, here for start caps.
        /// </summary>
        public StartCapEditor()
        {
            this.listBox.LineCapPosition = LineCapPosition.Start;
            this.listBox.SetDefaultItems();

            this.listBox.Height = this.listBox.PreferredHeight;
        }
    }

    /// <summary>
    /// デザイナで、EndCapに使用するLineCap型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class EndCapEditor :
        LineCapEditor
    {
        /// <summary>
        /// Same order as DashCapEditor: position, then items, then height, here for end caps.
        /// </summary>
        public EndCapEditor()
        {
            this.listBox.LineCapPosition = LineCapPosition.End;
            this.listBox.SetDefaultItems();

            this.listBox.Height = this.listBox.PreferredHeight;
        }
    }

    /// <summary>
    /// デザイナで、LineJoin型のプロパティに GUI でアクセスするためのエディタです。
    /// </summary>
    public class LineJoinEditor :
        System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// LineJoinエディタに使用するコントロール
        /// </summary>
        protected LineJoinListBox listBox;
        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public LineJoinEditor()
        {
            // Same setup as DashStyleEditor: create, dock, hook selection, fill, then size to the
            // filled list.
            this.listBox = new LineJoinListBox();

            this.listBox.Dock = DockStyle.Fill;
            this.listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);

            this.listBox.SetDefaultItems();

            this.listBox.Height = this.listBox.PreferredHeight;
        }

        /// <summary>
        /// 項目が選択されたときのイベント
        /// </summary>
        protected void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            edSvc.CloseDropDown();
        }

        /// <summary>
        /// ドロップダウンUIを提供する必要があることを示します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>UITypeEditorEditStyle</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// 値を編集し、変更後の値を返します。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">値</param>
        /// <returns>変更後の値</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Same preselect, block and read-back sequence as the other two editors, with LineJoin
            // as the enum type.
            edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc != null)
            {
                try
                {
                    if (Enum.IsDefined(typeof(LineJoin), value))
                    {
                        this.listBox.Value = (LineJoin)Enum.Parse(typeof(LineJoin), value.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                    listBox.SelectedItem = null;
                }

                edSvc.DropDownControl(this.listBox);
                edSvc = null;

                value = this.listBox.Value;
            }

            return value;
        }
    }
}
